using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a full-screen overlay through its CanvasGroup alpha, where 1 is black and 0 is clear, and
/// hides CanvasObj once a timed fade should be over.
/// </summary>
public class Fade : MonoBehaviour
{
    public CanvasGroup fadeCanvasGroup;

    public GameObject CanvasObj;

    public void FadeClearGameBlank()
    {
        fadeCanvasGroup.alpha = 1;//Set the alpha to 1 so the screen is going to be completely black
    }
    public void FadeOutToMenu()
    {
        fadeCanvasGroup.alpha = 0;//Set the alpha to 0 so the screen starts fully transparent
        // FadeBlack at speed 1 takes about one second to go from 0 to 1.
        StartCoroutine(FadeBlack(1.0f)); //Calls fadeBlack function

        // Runs alongside FadeBlack and waits 1.325 seconds in total, so the screen has been black
        // for a moment before FadeClearBegin starts the clear fade.
        StartCoroutine(TurnGameFadeOff());//Wait until the screen is black, then fade it clear again

    }

    public void FadeClearGameBegin()//Fade the screen from black to transparent
    {
        fadeCanvasGroup.alpha = 1;//Set the alpha to 1 so the screen is going to be completely black
        StartCoroutine(FadeClear(0.85f)); //Calls fadeClear function and assign the speed to 0.85
        // At speed 0.85 the fade from 1 to 0 takes about 1.18 seconds, so hiding the canvas at 1.2
        // seconds comes just after it ends.
        StartCoroutine(TurnFadOff(1.2f));//Turn the fade canvas off after 1.2 seconds

    }
    public void FadeClearTutorialBegin()//Fade the screen from black to transparent
    {
        fadeCanvasGroup.alpha = 1;//Set the alpha to 1 so the screen is going to be completely black
        StartCoroutine(FadeClear(0.25f)); //Calls fadeClear function and assign the speed to 0.25
        // At speed 0.25 the fade takes about 4 seconds, so the canvas is hidden at 4 seconds.
        StartCoroutine(TurnFadOff(4f));//Turn the fade canvas off after 4 seconds

    }

    public void FadeClearBegin()//Fade the screen from black to transparent
    {
        fadeCanvasGroup.alpha = 1;//Set the alpha to 1 so the screen is going to be completely black
        StartCoroutine(FadeClear(1.0f)); //Calls fadeClear function and assign the speed to 1
        StartCoroutine(TurnFadOff(1f));//Turn the fade canvas off after 1 second

    }

    public void FadeBlackBegin()//Fade the screen from transparant to black
    {
        fadeCanvasGroup.alpha = 0;//Set the alpha to 0 so the screen starts fully transparent
        StartCoroutine(FadeBlack(1.0f));//Calls fadeBlack function and assign the speed to 1
        StartCoroutine(TurnFadOff(1f));//Turn the fade canvas off after 1 second

    }

    public IEnumerator FadeClear(float speed)
    {

        // Speed is alpha per second, so a speed of 0.5 takes about two seconds; a speed of zero or
        // less never ends the loop.
        while (fadeCanvasGroup.alpha > 0)//Run this code while the screen is not fully transparent
        {

            fadeCanvasGroup.alpha -= speed * Time.deltaTime;//Change the value of alpha

            if (fadeCanvasGroup.alpha <= 0)//If the value of alpha is smaller and or equal then
            {
                fadeCanvasGroup.alpha = 0f;//Assign the apha var to 0
            }

            yield return null;//Wait for the next frame

        }
    }
    public IEnumerator FadeBlack(float speed)
    {
        while (fadeCanvasGroup.alpha < 1) //Run this code while the screen is not fully black
        {

            fadeCanvasGroup.alpha += speed * Time.deltaTime;//Change the value of alpha

            if (fadeCanvasGroup.alpha >= 1)//If the value of alpha is bigger and or equal then
            {
                fadeCanvasGroup.alpha = 1f;//Assign the apha var to 1
            }

            yield return null;//Wait for the next frame

        }

    }

    /// <summary>
    /// The parameter named Time shadows UnityEngine.Time inside this method.
    /// </summary>
    public IEnumerator TurnFadOff(float Time)
    {
        yield return new WaitForSeconds(Time);
        CanvasObj.SetActive(false);

    }

    /// <summary>
    /// The total wait of 1.325 seconds is longer than the one-second fade to black started
    /// alongside it.
    /// </summary>
    public IEnumerator TurnGameFadeOff()
    {
        yield return new WaitForSeconds(1.2f);
        yield return new WaitForSeconds(0.125f);
        FadeClearBegin();

    }

    public MenuMainLoop MenuMainLoop;

}
