/*
 * Plays a ball-hit sound when a moving ball strikes another ball-tagged collider, with both clips
 * loaded once into a shared static array by the first Start.
 */
using UnityEngine;
using System;
[Serializable]
public class BallsHit : MonoBehaviour
{
    [NonSerialized]
    public static AudioClip[] BallHitSound;

    public virtual void Start()
    {
        if (BallHitSound == null)
        {
            BallHitSound = new AudioClip[2];
            BallHitSound[0] = (AudioClip)Resources.Load("sounds/ball-hit-1");
            BallHitSound[1] = (AudioClip)Resources.Load("sounds/ball-hit-2");
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (rigidbody.velocity.magnitude > 0.05f && collision.collider.tag == "ballTag" && mainMenu.soundEnabled && !audio.isPlaying)
        {
            // Integer Random.Range excludes its upper bound, so this picks index 0 or 1.
            audio.PlayOneShot(BallHitSound[UnityEngine.Random.Range(0, 2)]);
        }
    }
}
