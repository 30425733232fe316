/*
 * Shows or hides the chat panel and sends the typed text as a chat message through the locally
 * owned networked player.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatManager : MonoBehaviour
{
    public GameObject chatPanelGO;
    public InputField chatInputField;

    void Update()
    {
        // Kept last among siblings each frame so the panel draws above the rest of the UI.
        chatPanelGO.transform.SetAsLastSibling();
    }

    public void EnableChatPanel()
    {
        chatPanelGO.SetActive(true);
    }

    public void DisableChatPanel()
    {
        chatPanelGO.SetActive(false);
    }

    public void SendMessage()
    {
        Player[] players = FindObjectsOfType<Player>();
        foreach (Player p in players)
        {
            if (p.GetComponent<PhotonView>().isMine)
            {
                // Empty text sends nothing and leaves the panel open.
                if (chatInputField.text != string.Empty)
                {
                    p.ChatMessage(chatInputField.text);
                    DisableChatPanel();
                }
                
            }
        }
    }
}
