/*
 * Forwards a call action to the locally controlled player, searching offline AI players when AI is
 * set and networked players otherwise.
 */
using UnityEngine;

public class CallButton : MonoBehaviour
{
    public bool AI;

    public void Call()
    {
        if(AI)
        {
            PlayerAI[] players = FindObjectsOfType<PlayerAI>();
            foreach(PlayerAI p in players)
            {
                if(p.isLocal)
                {
                    p.Call();
                }
            }
        }
        else
        {
            Player[] players = FindObjectsOfType<Player>();
            foreach (Player p in players)
            {
                // Only players whose Photon view this client owns act, so remote seats are
                // skipped.
                if (p.GetComponent<PhotonView>().isMine)
                {
                    p.Call();
                }
            }
        }
        
    }    
}
