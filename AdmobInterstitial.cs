using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial: MonoBehaviour
{
	private static AdmobInterstitial s_Controller;
	
	private static AndroidJavaObject jo;
	
	private static int iTime;
	
	public static string InterUnit_Id="ca-app-pub-0000000000000000/0000000000";
	
	public bool bol_=true;
	
	public virtual void  Awake (){
		AdmobInterstitial.s_Controller = this;
		
		// Awake creates the plugin object before any Update, which calls it unguarded.
		AdmobInterstitial.jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		
		AdmobInterstitial.jo.Call("playintads",new object[]{AdmobInterstitial.InterUnit_Id});
	}
	
	public virtual void  Update (){
		// The flag is checked after the plugin query, so the plugin is still asked every frame
		// after showing; clearing bol_ first keeps the ad to one display.
		if (AdmobInterstitial.jo.Call<bool>("isInterstitialLoaded") && bol_){
			bol_=false;
			AdmobInterstitial.jo.Call("displayInterstitial");
		}
	}
}
