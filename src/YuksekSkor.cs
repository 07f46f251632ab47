/*
 * Sets up Google Play Games on Awake and signs the user in, logging the result. The public methods
 * show the leaderboard, sign in again while ignoring the result, and report a fixed score of 12345
 * to the high-scores leaderboard.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class YuksekSkor : MonoBehaviour 
{
    public void Awake()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();

        // Activate the Google Play Games platform
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the platform behind Social, so the Social calls below go to
        // it.
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
                Debug.Log("You've successfully logged in");
            else
                Debug.Log("Login failed for some reason");
        });

    }
    // Update is called once per frame
    void Update () {
	
	}
	public void skortablosugoster ()
	{
		Social.ShowLeaderboardUI();
	}
	public void baglan ()
	{
		Social.localUser.Authenticate((bool success) =>
			{
				});
	}
	public void skoryolla ()
	{
		Social.ReportScore(12345, mygame.GPGSIDs.leaderboard_high_scores, (bool success) => {
				});
	}
}
