/*
 * Outside the listed menu and theme scenes, reconnects to Photon and opens the lobby whenever the
 * client state is only PeerCreated.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ConnectionCheck : MonoBehaviour
{
    void Start()
    {
        // Kept across scene loads so the check runs in every later scene.
        DontDestroyOnLoad(this.gameObject);
    }
	void Update () 
	{
		if(PhotonNetwork.connectionStateDetailed == ClientState.PeerCreated && Application.loadedLevelName != "Login Menu" && 
            Application.loadedLevelName != "Main Menu" && Application.loadedLevelName != "Menu" && Application.loadedLevelName != "Theme1" && Application.loadedLevelName != "Theme2")
        {
            PhotonNetwork.ConnectUsingSettings("1.0");            
            SceneManager.LoadScene("Lobby");
        }
	}
}
