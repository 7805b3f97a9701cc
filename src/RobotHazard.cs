/*
 * Moves a hazard straight up or down at MoveSpeed, with the direction picked at random in Start,
 * and reverses it when its trigger meets anything not tagged Player. Start reads the speed from
 * the GameAtts settings file with the same every-second-line parsing as Level_Gen. Each frame
 * cycles the renderer's texture through frames. A particle collision or contact with the Player
 * spawns RobotExplode, plays HazardDeath at its position and destroys the object.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using System;

[System.Serializable]
public class RobotHazard : MonoBehaviour
{
    public Texture2D[] frames;
    public float framesPerSecond;
    private bool DirectionUp;
    private float MoveSpeed;
    private string GameAtts;
    private string Dud;
    private UnityScript.Lang.Array GameAttsArray;
    public AudioClip HazardDeath;
    public GameObject RobotExplode;

    public RobotHazard()
    {
        this.MoveSpeed = 50;
        this.GameAttsArray = new UnityScript.Lang.Array();
        this.framesPerSecond = 10f;
    }


    public virtual void Start()
    {
        if (System.IO.File.Exists("Phoenix Rush_Data/GameAtts"))
        {
            System.IO.StreamReader streamReader = System.IO.File.OpenText("Phoenix Rush_Data/GameAtts");
            // A non-null seed makes the loop run; lines at even positions after the first are
            // kept, and the null pushed at end of file is popped.
            this.GameAtts = "Bypass First Line";
            this.Dud = streamReader.ReadLine();
            while (this.GameAtts != null)
		    {
                this.GameAtts = streamReader.ReadLine();
                this.GameAttsArray.push(this.GameAtts);
                this.Dud = streamReader.ReadLine();
            }
            this.GameAttsArray.pop();
            streamReader.Close();
        }
        // Without index 15 in the file, the default speed of 50 stays.
        if (this.GameAttsArray.Count > 15)
        {
            this.MoveSpeed = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[15]));
        }
        // Half the time it moves up; otherwise DirectionUp stays false and it moves down.
        if (UnityEngine.Random.value < 0.5f)
        {
            this.DirectionUp = true;
        }
    }


    public virtual void Update()
    {
        if (this.DirectionUp)
        {
            this.transform.Translate(Vector3.up * Time.deltaTime * this.MoveSpeed);
        }
        if (!this.DirectionUp)
        {
            this.transform.Translate(Vector3.down * Time.deltaTime * this.MoveSpeed);
        }
        // The frame follows total game time, not spawn time: at 10 frames per second and 2.35 s
        // the index is 23, and with 8 frames 23 % 8 picks frame 7.
        int frameIndex = (int)(Time.time * this.framesPerSecond);
        frameIndex %= this.frames.Length;
        this.renderer.material.mainTexture = this.frames[frameIndex];
    }


    public virtual void OnParticleCollision()
    {
        UnityEngine.Object.Instantiate(this.RobotExplode, this.transform.position, Quaternion.EulerAngles(0, 0, 0));
        AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
        UnityEngine.Object.Destroy(this.gameObject);
    }


    public virtual void OnTriggerEnter(Collider Trigger)
    {
        if (Trigger.CompareTag("Player"))
        {
            UnityEngine.Object.Instantiate(this.RobotExplode, this.transform.position, Quaternion.EulerAngles(0, 0, 0));
            AudioSource.PlayClipAtPoint(this.HazardDeath, this.transform.position);
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // The Player case is tested first; any other collider flips the direction.
        if (!Trigger.CompareTag("Player"))
        {
            if (this.DirectionUp)
            {
                this.DirectionUp = false;
            }
            else
            {
                this.DirectionUp = true;
            }
        }
    }
}
