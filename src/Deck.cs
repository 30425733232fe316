/*
 * Keeps a 52-card deck in step across Photon clients, where the master fills it on start and each
 * draw removes a random remaining card everywhere through buffered RPCs.
 */
using UnityEngine;

public class Deck : MonoBehaviour
{
    int[] deck = new int[52];
    
    void Start()
    {
        // A joiner takes the deck from the buffered RPCs instead.
        if (PhotonNetwork.isMasterClient)
        {
            ResetDeck();
        }
    }
    public void ResetDeck()
    {
        GetComponent<PhotonView>().RPC("ResetDeck_RPC", PhotonTargets.AllBuffered);
    }

    [PunRPC]
    public void ResetDeck_RPC()
    {
        for (int i = 1; i <= 52; ++i)
        {
            deck[i - 1] = i;
        }
    }

    public int GetCard()
    {
        int tempCard = Random.Range(1, 53);
        // Drawn slots hold 0, so picks repeat until a card still in the deck is found, with cards
        // numbered 1 to 52.
        while (deck[tempCard - 1] <= 0)
        {
            tempCard = Random.Range(1, 53);
        }
        GetComponent<PhotonView>().RPC("RemoveCardFromDeck_RPC", PhotonTargets.AllBuffered, tempCard);
        return tempCard;
    }

    [PunRPC]
    public void RemoveCardFromDeck_RPC(int card)
    {
        deck[card - 1] = 0;
    }

}
