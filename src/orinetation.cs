/*
 * Sets the screen orientation from the loaded scene's name, at Start and again after each level
 * load. The check waits until the end of the frame before reading the name. Dashboard and four
 * game scenes get portrait, three scenes landscape right, and roadster auto rotation. Any other
 * scene leaves the orientation unchanged.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class orinetation : MonoBehaviour
{

    public string sceneName;

    public void Start()
    {
        // The coroutine is started by its name, so renaming aa breaks this call.
        StartCoroutine("aa");
    }

    public void OnLevelWasLoaded()
    {
        StartCoroutine("aa");
    }

    public IEnumerator aa()
    {
        yield return new WaitForEndOfFrame();
        sceneName = Application.loadedLevelName;

        if (sceneName == "dashboard")
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }

        if (sceneName == "waratterror")
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }

        if (sceneName == "skiing")
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }

        if (sceneName == "shootingball")
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }

        if (sceneName == "freerun")
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }

        if (sceneName == "tankvelrodex")
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }

        if (sceneName == "letfishlive")
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }

        if (sceneName == "foosball")
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }

        if (sceneName == "roadster")
        {
            Screen.orientation = ScreenOrientation.AutoRotation;
        }

    }
}
