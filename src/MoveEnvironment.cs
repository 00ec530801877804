/*
 * A public method that starts the EaseOut coroutine on this component.
 */
using UnityEngine;

public partial class MoveEnvironment : MonoBehaviour
{
    public void StartEaseOut()
    {
        StartCoroutine(EaseOut());
    }
}
