using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Drives the flyer from the start screen through the countdown into the main run. The run phase
/// moves it forward, speeds it up and lets it rise or fall; the start phase only runs it forward
/// and waits for the start button.
/// </summary>
public class Player_Fly : MonoBehaviour
{

    GameObject MapGen;
    public Texture2D backDrop1;
    public GUISkin CustomGUI;
    float StartPoint;
    public int DistanceFromSectionStart;
    public int TotalDistance;

    // Most levels start with the end threshold as true.
    // It controls all of the actions until the player passes the START threshold
    bool StartOfGame;
    bool LevelStartCountdown;
    float LevelStartTimer;

    //Player controls the flyers fly
    public float Acceleration = 0.3f;
    public float MaxSpeed = 60f;
    public float CurSpeed = 15f;
    public float BaseFallSpeed;
    public float FallSpeed;
    public float BaseRiseSpeed;
    public float RiseSpeed;
    int StartNextSection = 0;

    public int SectionBuffer;
    int LevelStartInitated;
    bool StageBoundaryGUI;
    bool LevelStartGUI;

    // These Veriables set up for a gradual rise and fall
    // they will be modified during the game to allow the player
    // to rise and fall faster relitive to how long they have been
    // rising or falling
    public float RiseFallDamp;
    public float RiseFallMax;

    public GUIStyle SpecialSize;

    string GameAtts;
    string Dud;
    System.Collections.ArrayList GameAttsArray = new System.Collections.ArrayList();
    /*
        0    BestScore
        1    PlayerName
        2    Resolution Width
        3    Resolution Height
        4    Rendering Quality
        5    parralax rendering Quality
        6    parralax scale
        7    FullScreen
        8    PlayerDefaultSpeed    
        9    PlayerMaxSpeed
        10    PlayerDefaultAcceleration
        11    BaseFallSpeed
        12    BaseRiseSpeed
        13    RiseFallDamp
        14    RiseFallMax
        15    LeftBugKey
        16    RightBugKey
        17    UpBugKey
        18    DownBugKey
        19    FireBugKey
        20    MusicHost
        21    SongLoading
        22    Volume
        23    pitch
        24    TopSpeed
        25    BottomSpeed
        26    CruisingSpeed
        27    Difficulty
        28    CurrentShipNumber
        29    ShipSelected
        30    Bypass First Line
    */

    // Use this for initialization
    void Start()
    {
        if (File.Exists("Phoenix Rush_Data/GameAtts"))
        {
            // The file is read in pairs of lines. The first line of each pair is skipped into Dud
            // and the second is kept, so index N in GameAttsArray is the second line of pair N
            // after one skipped header line.
            StreamReader GetData = File.OpenText("Phoenix Rush_Data/GameAtts");
            GameAtts = "Bypass First Line";
            Dud = GetData.ReadLine();
            // The last ReadLine returns null and that null is still added, so RemoveAt below drops
            // it. If the file exists but is empty, that null is the only entry removed.
            while (GameAtts != null)
            {
                GameAtts = GetData.ReadLine();
                GameAttsArray.Add(GameAtts);
                Dud = GetData.ReadLine();
            }
            GameAttsArray.RemoveAt(GameAttsArray.Count - 1);
            GetData.Close();
        }
        // Tuning is only applied when the file gave indexes up to 14. Otherwise the field
        // defaults stay.
        if (GameAttsArray.Count > 14)
        {
            CurSpeed = float.Parse("" + GameAttsArray[8]);
            MaxSpeed = float.Parse("" + GameAttsArray[9]);
            Acceleration = float.Parse("" + GameAttsArray[10]);
            BaseFallSpeed = float.Parse("" + GameAttsArray[11]);
            BaseRiseSpeed = float.Parse("" + GameAttsArray[12]);
            RiseFallDamp = float.Parse("" + GameAttsArray[13]);
            RiseFallMax = float.Parse("" + GameAttsArray[14]);
        }

        StartOfGame = true;
        LevelStartCountdown = false;
        StageBoundaryGUI = true; // Makes the GUI enable at start of game
        // The working rise and fall rates start from the base values and grow by RiseFallDamp each
        // frame the button state holds.
        RiseSpeed = BaseRiseSpeed;
        FallSpeed = BaseFallSpeed;
        MapGen = GameObject.FindWithTag("MapGen");
    }

    // Update is called once per frame
    void Update()
    {
        // Check Start | End
        // Run Forward   (Ignore User Controls)
        if (!StartOfGame)
        {  // No end of game notification yet. This is for the space before the Timer runs out
            //score difference
            TotalDistance = (int)(transform.position.x - StartPoint);
            transform.Translate(Vector3.forward * CurSpeed * Time.deltaTime);
            // When the button is released the rise rate resets, and the fall rate grows each frame
            // until it reaches RiseFallMax. For example, base 2 with damp 0.5 gives 2, 2.5, 3 and
            // so on.
            if (Input.GetButton("Jump") == false)
            {
                RiseSpeed = BaseRiseSpeed;
                transform.Translate(0, -(FallSpeed * Time.deltaTime), 0);
                // The rate grows per frame, not per second, so how fast the fall speeds up depends
                // on frame rate.
                if (!(FallSpeed >= RiseFallMax)) { FallSpeed = FallSpeed + RiseFallDamp; }
                animation.Stop();
            }
            // Accelerate: (If not at max)
            if (!(CurSpeed >= MaxSpeed)) { CurSpeed = CurSpeed + (Acceleration * Time.deltaTime); }
            // Spacebar is being pressed
            if (Input.GetButton("Jump"))
            {
                // Holding the button resets the fall rate, so each new fall starts again from
                // BaseFallSpeed.
                FallSpeed = BaseFallSpeed;
                // Rise at the rate of the modified RiseSpeed veriable.
                transform.Translate(0, RiseSpeed * Time.deltaTime, 0);
                // If the rise rate is below the maxium permitted rise then increase it by 
                // one damper unit (The modification will increase the rise relative to how
                // long the player has been holding this button. This stops at the max to 
                // prevent the flyer from rising off screen.
                if (!(RiseSpeed >= RiseFallMax)) { RiseSpeed = RiseSpeed + RiseFallDamp; }
                animation.Play();
            }
        }

        // Is the game in the START scene? (Will run this code until the player hits the button to start the game)
        if (StartOfGame)
        {
            //turn on the gui on load
            if (!LevelStartGUI) { StageBoundaryGUI = true; }

            // Run Forward
            animation.Play();
            transform.Translate(Vector3.forward * CurSpeed * Time.deltaTime);
            transform.Rotate(0, 0, 0, Space.World);

            // GetButtonDown together with the LevelStartCountdown check makes the countdown start
            // only once per run.
            if (Input.GetButtonDown("Jump") && !LevelStartCountdown)
            { //player pressed accellerate to level 2 
                StageBoundaryGUI = false;
                LevelStartCountdown = true;
                LevelStartGUI = true;
                // The x position is stored so that the section gate is only cleared once the flyer
                // is SectionBuffer units past this point.
                LevelStartInitated = (int)transform.position.x;
                LevelStartTimer = Time.time;
            }

            if (LevelStartCountdown)
            {
                // The countdown lasts 3 seconds of game time from the press.
                if ((3 - (Time.time - LevelStartTimer)) > 0)
                {  // The countdown is in progress
                    if (transform.position.x - LevelStartInitated > SectionBuffer)
                    {
                        ((Level_Gen)MapGen.GetComponent(typeof(Level_Gen))).SectionBoundary = false;
                    }
                    // Give the player one section after the level start sequance has been initated
                    // This is important so the player does not accidentally run into a section start 
                    // boundary that is produced by the MapGen (Map Generator Script).
                }
                else
                { // The countdown is complete, No more level gate
                    ((Level_Gen)MapGen.GetComponent(typeof(Level_Gen))).SectionBoundary = false; // No boundary just incase they game ran faster than expected
                    StartOfGame = false; // Not the start of the game anymore so enable the code for the main game
                    LevelStartGUI = false; // GUI is not needed anymore.

                    // The distance score is measured from this x, so distance flown on the start
                    // screen never counts.
                    StartPoint = transform.position.x; // Set the distance to start
                    animation.Stop();
                }
            }
        }
    }

    void OnGUI()
    { /*This handles the GUI spawn point*/
        GUI.skin = CustomGUI;

        if (StageBoundaryGUI) // This is True until the player heads to Stage 2
        {
            GUIStyle NoCourserFix = new GUIStyle();
            NoCourserFix.normal.background = backDrop1;
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "", NoCourserFix);
        }

        if (LevelStartGUI)
        {
            // Tell the player what to do
            if (!(Mathf.Round((3 - (Time.time - LevelStartTimer))) <= .5f))
            { // Count down is True
                GUI.Box(new Rect(Screen.width / 7, 0, Screen.width / 1.2f, Screen.height), Mathf.Round((3 - (Time.time - LevelStartTimer))).ToString(), SpecialSize);
            }
            else
            { // Count down is false, Say "Go"
                GUI.Box(new Rect(Screen.width / 30, 0, Screen.width / 1.2f, Screen.height), "GO", SpecialSize);
            }
        }
    }
}
