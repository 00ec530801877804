using System.Collections;
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public float fadeTime; // Time of fade

    IEnumerator PlayMusic() {
        AudioSource audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponentInChildren<AudioSource>();
        // The rise per frame is deltaTime over fadeTime, so full volume comes after about fadeTime
        // seconds; zero fadeTime divides to infinity.
        while (audioSource.volume < 1) {
            audioSource.volume += Time.deltaTime / fadeTime;
            yield return null;
        }
    }

}
