/*
 * Puts the saved avatar sprite into the tagged display image on start, and saves a chosen avatar
 * index before opening the lobby scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AvatarManager : MonoBehaviour 
{
    public Sprite[] avatars;

    void Start()
    {
        if (GameObject.FindGameObjectWithTag("Avatar Display") != null)
        {
            GameObject.FindGameObjectWithTag("Avatar Display").GetComponent<Image>().sprite = GetAvatar();
        }
    }

    public Sprite GetAvatar()
    {
        // The saved index selects the sprite, so it must lie within the avatars array.
        return avatars[SavedDataManager.GetAvatar()];
    }

    public void SelectAvatar(int index)
    {
        SavedDataManager.SaveAvatar(index);
        LoadLobbyLevel();
    }

    void LoadLobbyLevel()
    {
        SceneManager.LoadScene("Lobby");
    }
}
