/*
 * Fades the CanvasGroup on this object in or out by changing its alpha each frame, and starts a
 * fade-in whenever the object is enabled.
 */
using UnityEngine;
using System.Collections;

public class FadeTweener : MonoBehaviour
{
    CanvasGroup Group;
    public float Speed = 1f;

    void Awake()
    {
        Group = GetComponent<CanvasGroup>();
    }

    void OnEnable()
    {
        Group.alpha = 0;
        StartCoroutine(FadeIn(Speed));
    }
    public void BeginFadeIn()
    {
        Group.alpha = 0f;
        Group.interactable = false;
        StartCoroutine(FadeIn(Speed));
    }
    public void BeginFadeOut()
    {
        Group.alpha = 1f;
        Group.interactable = false;
        StartCoroutine(FadeOut(Speed));
    }

    /// <summary>
    /// Alpha rises by speed per second, so at Speed 1 a fade from 0 takes about one second; input
    /// is enabled only once alpha reaches 1.
    /// </summary>
    public IEnumerator FadeIn(float speed)
    {
        while (Group.alpha < 1)
        {
            Group.alpha += speed * Time.deltaTime;

            if (Group.alpha >= 1)
            {
                Group.alpha = 1f;
                Group.interactable = true;
            }

            yield return null;
        }
    }
    /// <summary>
    /// Interactable stays false here, so the group cannot be clicked until a later fade-in
    /// finishes.
    /// </summary>
    public IEnumerator FadeOut(float speed)
    {
        while (Group.alpha > 0)
        {
            Group.alpha -= speed * Time.deltaTime;

            if (Group.alpha <= 0)
            {
                Group.alpha = 0f;
            }

            yield return null;

        }
    }
}
