/*
 * Rewrites this object's text with the saved bank balance every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BankDisplay : MonoBehaviour
{
    void Update()
    {
        GetComponent<Text>().text = SavedDataManager.GetBank().ToString();
    }
}
