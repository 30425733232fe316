/*
 * An offline seat whose actions apply at once, without RPCs. Call matches the highest bet among
 * active PlayerAI seats only.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PlayerAI : MonoBehaviour
{
    public bool isLocal;
    public int chips;
    public int bet;
    public bool folded;
    public Text actionText;

    public void Call()
    {
        int highest = FindObjectsOfType<PlayerAI>().Max(p => p.bet);
        chips -= highest - bet;
        bet = highest;
        actionText.text = "Call";
    }

    public void Check()
    {
        actionText.text = "Check";
    }

    public void Fold()
    {
        folded = true;
        actionText.text = "Fold";
    }
}
