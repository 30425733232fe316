/*
 * Each frame shows the slider value times the multiplier with a "K" suffix, so 2.5 times 2 gives
 * "5K".
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplaySliderValue : MonoBehaviour 
{
    public Slider slider;
    [Tooltip(" Multiplier of slider value")]
    public float multiplier = 1f;
    private float value;

    void Update()
    {
        value = slider.value * multiplier;
        GetComponent<Text>().text = value.ToString() + "K";
    }
}
