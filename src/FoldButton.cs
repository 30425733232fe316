/*
 * Forwards a fold action to the local player, an offline AI-mode player flagged local when AI is
 * set, otherwise the networked player whose Photon view this client owns.
 */
using UnityEngine;

public class FoldButton : MonoBehaviour
{
    public bool AI;

    public void Fold()
    {
        if (AI)
        {
            PlayerAI[] players = FindObjectsOfType<PlayerAI>();
            foreach (PlayerAI p in players)
            {
                if (p.isLocal)
                {
                    p.Fold();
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
                    p.Fold();
                }
            }
        }
               
    }
}
