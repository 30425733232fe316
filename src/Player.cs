/*
 * An online seat. Call, Check, Fold and ChatMessage only send an RPC by name to all clients
 * through the PhotonView on the same GameObject. The matching [PunRPC] method then applies the
 * change to chips, bet, folded or the texts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public int chips;
    public int bet;
    public bool folded;
    public Text actionText;
    public Text chatText;

    public void Call()
    {
        GetComponent<PhotonView>().RPC("Call_RPC", PhotonTargets.All);
    }

    public void Check()
    {
        GetComponent<PhotonView>().RPC("Check_RPC", PhotonTargets.All);
    }

    public void Fold()
    {
        GetComponent<PhotonView>().RPC("Fold_RPC", PhotonTargets.All);
    }

    public void ChatMessage(string message)
    {
        GetComponent<PhotonView>().RPC("ChatMessage_RPC", PhotonTargets.All, message);
    }

    [PunRPC]
    public void Call_RPC()
    {
        // Matches the highest bet among active Players, this one included. At bet 0 against 500,
        // chips of 10000 become 9500; a seat already holding the highest bet pays nothing.
        int highest = FindObjectsOfType<Player>().Max(p => p.bet);
        chips -= highest - bet;
        bet = highest;
        actionText.text = "Call";
    }

    [PunRPC]
    public void Check_RPC()
    {
        actionText.text = "Check";
    }

    [PunRPC]
    public void Fold_RPC()
    {
        folded = true;
        actionText.text = "Fold";
    }

    [PunRPC]
    public void ChatMessage_RPC(string message)
    {
        chatText.text = message;
    }
}
