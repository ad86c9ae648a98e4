/*
 * Loads the scene whose name is set in destination when LoadNewScene is called.
 */
using UnityEngine;
using UnityEngine.WP8;
using UnityEngine.UI;

public class LoadScene : MonoBehaviour
{

    public string destination;

    public void LoadNewScene()
    {
        Application.LoadLevel(destination);
    }

}
