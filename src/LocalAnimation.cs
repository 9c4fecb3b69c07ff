/*
 * Each late update while its Animation plays, and once more after it stops, adds the object's
 * starting world position to its local position.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]

public class LocalAnimation : MonoBehaviour {

    private Vector3 localPos;
    private bool wasPlaying;

    void Awake()
    {
        localPos = transform.position;
        wasPlaying = false;
    }

    void LateUpdate()
    {  
        if (!GetComponent<Animation>().isPlaying && !wasPlaying) return;

        transform.localPosition += localPos;
        wasPlaying = GetComponent<Animation>().isPlaying;
    }

}
