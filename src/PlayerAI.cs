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
        foreach (PlayerAI p in FindObjectsOfType<PlayerAI>())
        {
            if (p.bet > bet)
            {
                chips -= p.bet - bet;
                bet = p.bet;
            }
        }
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
