/*
 * Fades the main camera's child audio source up to full volume when the scene starts.
 */
using System.Collections;
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public float fadeTime; // Time of fade

    void Start() {
        StartCoroutine(PlayMusic());
    }

    IEnumerator PlayMusic() {
        AudioSource audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponentInChildren<AudioSource>();
        while (audioSource.volume < 1) {
            // With fadeTime 2, each frame adds half its duration, so the volume goes from zero to
            // one in about two seconds.
            audioSource.volume += Time.deltaTime / fadeTime;
            yield return null;
        }
    }

}
