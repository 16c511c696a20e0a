/*
 * Creates an Android Java object in Awake and asks it to load an interstitial for the stored unit
 * id, then polls it every frame and shows the ad once it has loaded.
 */
using UnityEngine;

public class AdmobInterstitial: MonoBehaviour
{
	private static AdmobInterstitial s_Controller;
	
	private static AndroidJavaObject jo;
	
	private static int iTime;
	
	public static string InterUnit_Id="ca-app-pub-0000000000000000/0000000000";
	
	public bool bol_=true;
	
	public void Awake (){
		s_Controller = this;
		
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		
		jo.Call("playintads", InterUnit_Id);
	}
	
	public void Update (){
		// Clearing bol_ before the display call means this block runs at most once per component
		// instance.
		if (jo.Call<bool>("isInterstitialLoaded") && bol_){
			bol_=false;
			jo.Call("displayInterstitial");
		}
	}
}
