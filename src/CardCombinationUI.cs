/*
 * Hides its image and text at start, and EnableUI and DisableUI show or hide both together.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardCombinationUI : MonoBehaviour 
{
    public Image image;
    public Text ui;

	void Start () 
	{
        DisableUI();
	}

	void Update()
    {
        // Moved to the last sibling each frame so it draws above its siblings.
        transform.SetAsLastSibling();
    }

    public void DisableUI()
    {
        image.enabled = false;
        ui.enabled = false;
    }

    public void EnableUI()
    {
        image.enabled = true;
        ui.enabled = true;
    }
}
