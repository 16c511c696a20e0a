// Stand-in for Unity's AndroidJavaObject and, behind it, the game's Java interstitial plugin
// (com.example.googleplayplugin.playads), which can't run here: "playintads" loads an interstitial,
// "isInterstitialLoaded" says whether one is loaded, "displayInterstitial" shows it, after which
// none is loaded.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		string className;
		bool loaded;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			if(methodName == "playintads")
				loaded = true;
			if(methodName == "displayInterstitial" && loaded)
			{
				Console.WriteLine("[" + className + "] interstitial shown");
				loaded = false;
			}
		}

		public T Call<T>(string methodName, params object[] args)
		{
			if(methodName == "isInterstitialLoaded")
				return (T)(object)loaded;
			throw new MissingMethodException(className, methodName);
		}
	}
}
