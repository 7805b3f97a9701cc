/*
 * Destroys its own game object on the first frame after KillIn seconds, 0.2 by default, have
 * passed since Start stored Time.time.
 */
using UnityEngine;
using System;

[System.Serializable]
public class KillFast : MonoBehaviour
{
    public float KillIn;
    public float StartTime;

    public KillFast()
    {
        this.KillIn = 0.2f;
    }


    public virtual void Start()
    {
        this.StartTime = Time.time;
    }


    public virtual void Update()
    {
        if (!(this.StartTime + this.KillIn >= Time.time))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
