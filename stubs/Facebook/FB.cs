// Stand-in for the Facebook SDK for Unity (Facebook.Unity), which can't reach Facebook here. Init
// starts it and calls back. Sign-in signs in the stand-in account whose first name the FB_FIRST_NAME
// environment variable gives, and answers with an error when none is set; the Graph API answers that
// name to "/me?fields=first_name"; a feed share posts and answers a non-empty raw result. The login
// and share dialogs stay open for half a second of real time, hiding the game through the hide
// callback while they are open.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public enum HttpMethod
	{
		GET
	}

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	class Result : IResult
	{
		public string Error { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
	}

	public static class FB
	{
		static Action<bool> onHideUnity;
		static string firstName;

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }

		public static void Init(Action onInitComplete, Action<bool> onHide)
		{
			onHideUnity = onHide;
			IsInitialized = true;
			onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<IResult> callback)
		{
			OpenDialog("Facebook login dialog", delegate {
				string name = Environment.GetEnvironmentVariable("FB_FIRST_NAME");
				if(string.IsNullOrEmpty(name))
				{
					callback(new Result { Error = "No account signed in" });
					return;
				}
				firstName = name;
				IsLoggedIn = true;
				callback(new Result { RawResult = "{\"granted_permissions\":\"public_profile\"}" });
			});
		}

		public static void API(string query, HttpMethod method, Action<IResult> callback)
		{
			if(!IsLoggedIn || query != "/me?fields=first_name")
			{
				callback(new Result { Error = "Cannot answer " + query });
				return;
			}
			Result result = new Result { RawResult = "{\"first_name\":\"" + firstName + "\"}" };
			result.ResultDictionary["first_name"] = firstName;
			callback(result);
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, Action<IResult> callback)
		{
			OpenDialog("Facebook share dialog", delegate {
				Console.WriteLine("[Facebook] " + firstName + " posted \"" + linkName + ": " + linkCaption + "\" " + link);
				callback(new Result { RawResult = "{\"postId\":\"" + Guid.NewGuid().ToString("N") + "\"}" });
			});
		}

		static void OpenDialog(string title, Action answer)
		{
			onHideUnity(false);
			new GameObject(title).AddComponent<Dialog>().answer = answer;
		}

		class Dialog : MonoBehaviour
		{
			internal Action answer;
			float open = 0.5f;

			void Update()
			{
				open -= Time.unscaledDeltaTime;
				if(open > 0)
					return;
				gameObject.SetActive(false);
				onHideUnity(true);
				answer();
			}
		}
	}
}
