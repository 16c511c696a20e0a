/*
 * Tracks the player's Facebook login state and first name in static fields, and posts feed shares
 * of the game. Awake initializes the SDK or reuses an existing initialization, then SetInit checks
 * the login state. Both SetInit and the login callback request the first name, which SetUsername
 * stores. The share methods start a login when the player is not logged in, and the share is not
 * retried afterward. The game-share callback grants cash on success.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;

public class FBHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts read the same value; it is set only when initialization or login
    /// reports the state.
    /// </summary>
    public static bool loggedin;
    /// <summary>
    /// Stays "Guest" until a first_name request succeeds; a failed request leaves the current
    /// value.
    /// </summary>
    public static string username = "Guest";

    void Awake()
    {
        if (!FB.IsInitialized)
        {
            // SetInit runs once the SDK finishes initializing. OnHideUnity runs whenever the
            // SDK's overlay hides or shows the game.
            FB.Init(SetInit, OnHideUnity);
        }
        else
        {
            // The SDK is already initialized here, so the login check runs at once instead of
            // waiting for Init's callback.
            SetInit();
        }
    }

    void SetInit()
    {
        if (FB.IsLoggedIn)
        {
            loggedin = true;

            FB.API("/me?fields=first_name", HttpMethod.GET, SetUsername);
        }
        else
        {
            loggedin = false;
        }
    }

    void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Time-scaled gameplay freezes while the overlay covers the game; 1 resumes normal
            // speed.
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    public void FBLogin()
    {
        List<string> permissions = new List<string>();
        permissions.Add("public_profile");

        FB.LogInWithReadPermissions(permissions, AuthCallBack);
    }

    void AuthCallBack(IResult result)
    {
        // Any non-null error skips the state update, so loggedin keeps its earlier value.
        if (result.Error != null)
        {
            Debug.Log("There was an error loggin in");
        }
        else
        {
            if (FB.IsLoggedIn)
            {
                loggedin = true;

                FB.API("/me?fields=first_name", HttpMethod.GET, SetUsername);
            }
            else
            {
                loggedin = false;
            }
        }
    }

    void SetUsername(IResult result)
    {
        if (result.Error == null)
        {
            // Reads the key named in the API query's fields list; the query and this key must
            // match.
            username = result.ResultDictionary["first_name"].ToString();
        }
        else
        {
            Debug.Log(result.Error);
        }
    }

    public void ShareScore()
    {
        if (FB.IsLoggedIn)
        {

            // The description uses the saved PLAYERLEVEL, which reads as 0 if it was never saved.
            FB.FeedShare(
                string.Empty,
                new System.Uri("https://play.google.com/store/apps/details?id=com.example.dragracing"),
                "City Streets Drag Racing",
                "I am on level " + PlayerPrefs.GetInt("PLAYERLEVEL").ToString(),
                "Can you beat my score ?",
                new System.Uri("https://play.google.com/store/apps/details?id=com.example.dragracing"),
                string.Empty,
                ShareCallbackScore
               );
        }
        else
        {
            // Only the login runs here, so the player must tap share again once logged in.
            FBLogin();
        }
    }

    public void ShareCallbackScore(IResult result)
    {
        // Cancellation is checked before errors, and success is logged only when a non-empty raw
        // result comes back.
        if (result.Cancelled)
        {
            Debug.Log("Share Cancelled");
        }
        else
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("Error on share!");
            }
            else
            {
                if (!string.IsNullOrEmpty(result.RawResult))
                {
                    Debug.Log("Success on share");
                }
            }
        }
    }

    public void ShareGame()
    {
        if (FB.IsLoggedIn)
        {

            FB.FeedShare(
                string.Empty,
                new System.Uri("https://play.google.com/store/apps/details?id=com.example.dragracing"),
                "City Streets Drag Racing",
                "Challange your shifting skills",
                "I am enjoying the time, must check it out!",
                new System.Uri("https://play.google.com/store/apps/details?id=com.example.dragracing"),
                string.Empty,
                ShareCallbackGame
               );
        }
        else
        {
            FBLogin();
        }
    }

    public void ShareCallbackGame(IResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("Share Cancelled");
        }
        else
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("Error on share!");
            }
            else
            {
                if (!string.IsNullOrEmpty(result.RawResult))
                {
                    Debug.Log("Success on share");
                    // Each successful share adds 1000 to the saved CASH, and a missing key reads
                    // as 0; for example, 500 becomes 1500.
                    PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 1000);
                }
            }
        }
    }
}
