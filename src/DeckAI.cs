/*
 * Local deck for offline play: cards 1 to 52 fill it on Awake, and each draw picks random slots
 * until it finds one not yet zeroed, then zeroes it.
 */
using UnityEngine;

public class DeckAI : MonoBehaviour
{
    int[] deck = new int[52];

    void Awake()
    {
        ResetDeck();
    }


    public void ResetDeck()
    {
        for (int i = 1; i <= 52; ++i)
        {
            deck[i - 1] = i;
        }
    }

    public int GetCard()
    {
        int tempCard = Random.Range(1, 53);
        while (deck[tempCard - 1] <= 0)
        {
            tempCard = Random.Range(1, 53);
        }
        RemoveCardFromDeck(tempCard);
        return tempCard;
    }
    public void RemoveCardFromDeck(int card)
    {
        deck[card - 1] = 0;
    }

}
