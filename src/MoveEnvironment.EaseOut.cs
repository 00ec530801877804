using System.Collections;
using UnityEngine;

public partial class MoveEnvironment : MonoBehaviour
{
    public Vector3 distance; // Distance of move
    public float easeTime; // Time of ease

    IEnumerator EaseOut()
    {
        Vector3 start = transform.position;
        float elapsed = 0;
        while (elapsed < easeTime)
        {
            elapsed += Time.deltaTime;
            // Ease-out: the share of time left, squared, is the share of distance left.
            float left = elapsed < easeTime ? 1 - elapsed / easeTime : 0;
            transform.position = start + distance * (1 - left * left);
            yield return null;
        }
    }
}
