/*
 * Forwards a check action to the locally controlled player, an offline AI-mode player when AI is
 * set or the networked player this client owns otherwise.
 */
using UnityEngine;

public class CheckButton : MonoBehaviour
{
    public bool AI;

    public void Check()
    {
        if (AI)
        {
            PlayerAI[] players = FindObjectsOfType<PlayerAI>();
            foreach (PlayerAI p in players)
            {
                // Only players marked local act on the press.
                if (p.isLocal)
                {
                    p.Check();
                }
            }
        }
        else
        {
            Player[] players = FindObjectsOfType<Player>();
            foreach (Player p in players)
            {
                if (p.GetComponent<PhotonView>().isMine)
                {
                    p.Check();
                }
            }
        }
    }    
}
