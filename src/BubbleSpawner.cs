/*
 * Spawns four rows of nine copies of the scene object named "Bubble" after a 0.45 second delay,
 * one copy every 5 seconds. Each copy gets its own coroutine that re-randomizes its rotation until
 * it is destroyed. After the first row, the two trigger objects start drifting. Once all 36 copies
 * exist, about three minutes in, the spawner and trigger objects are destroyed, which also ends
 * their drift loops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleSpawner : MonoBehaviour
{
    void Start() {
        StartCoroutine(WindUpSpawn());
    }

    IEnumerator WindUpSpawn() {
        yield return new WaitForSeconds(0.45f);

        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 9; j++)
            {
                // Each copy sits 1.35 units further along negative x; for example, j = 8 gives
                // 24.389 - 10.8 = 13.589.
                GameObject bubble = Instantiate(GameObject.Find("Bubble"), new Vector3(24.389f - j * 1.35f, 16.78f, 1.675f), Quaternion.identity);
                StartCoroutine(IEMoveEye(bubble));
                yield return new WaitForSeconds(5f); // Spawn one cycle every 5 seconds
            }

            // Start moving two bubbles at a time
            GameObject bt1 = GameObject.Find("BubbleTrigger1");
            // The check on i starts the drift only once, so the two triggers never get duplicate
            // movement coroutines.
            if (i == 0) StartCoroutine(IEMoveBubble(bt1));

            GameObject bt2 = GameObject.Find("BubbleTrigger2");
            if (i == 0) StartCoroutine(IEMoveBubble(bt2));
        }

        // Destroy the objects after spawning
        Destroy(GameObject.Find("Spawner1"));
        Destroy(GameObject.Find("BubbleTrigger1"));

        Destroy(GameObject.Find("Spawner2"));
        Destroy(GameObject.Find("BubbleTrigger2"));
    }

    IEnumerator IEMoveBubble(GameObject bubble) {
        // Unity's null comparison turns true once the object is destroyed, so this loop stops
        // after the Destroy calls at the end of the spawn coroutine.
        while (bubble != null) {
            bubble.transform.Translate(new Vector3(0.0015f, 0.0022f, 0f));
            yield return new WaitForSeconds(0.05f);
        }
    }

    IEnumerator IEMoveEye(GameObject bubble) {
        while (bubble != null) {
            // The angles change only every 3 seconds, so each copy turns in jumps.
            float x = Random.Range(93.6f, 100.79f);
            float y = Random.Range(80.27f, 90.13f);
            bubble.transform.localEulerAngles = new Vector3(x, y, 90f);
            yield return new WaitForSeconds(3f);
        }
    }

}
