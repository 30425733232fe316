using UnityEngine;

public class AdManager : MonoBehaviour {
	// Use this for initialization
	void Start() {
		// Shown once when the screen opens.
		ShowInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ShowInterstitial()
	{
		// Always uses the home-screen placement, whichever screen calls this.
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
	}
}
