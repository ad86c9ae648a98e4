/*
 * Starts the ad service with gameId; a coroutine then waits frame by frame and shows an ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class DisplayAd : MonoBehaviour
{
    public string gameId = "YOUR_GAME_ID";

    public void ShowAd()
    {
        Advertisement.Initialize(gameId);
        StartCoroutine(ShowWhenReady());
    }

    private IEnumerator ShowWhenReady()
    {
        while (!Advertisement.IsReady())
        {
            // Yielding null resumes the check on the next frame.
            yield return null;
        }

        Advertisement.Show();
    }
}
