/*
 * Restores normal game speed by setting Unity's time scale to one.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour
{
    public void ResetTimer() {
        Time.timeScale = 1;
    }
}
