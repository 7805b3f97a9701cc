/*
 * Generates an endless course of block pairs ahead of the player. Start loads tuning values from
 * the GameAtts settings file, spawns the Bird prefab midway between the bounds and lays the first
 * background tiles. On each Update, while the column index SectionsAcross is below the player's x
 * plus 30, it places an upper and a lower MapBlock at that column, sometimes adds one hazard
 * between them, and advances one column; Generate_Section picks random gaps within MaxSeperation
 * of the last. The same pass raises hazard odds at distance steps. Once Player is null, GameOver
 * is set and OnGUI shows high-score entry and Score_Tracker results.
 */
using UnityEngine;
using System.IO;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using System;

[System.Serializable]
public class Level_Gen : MonoBehaviour
{
    public float Delay;
    private float Wait;
    /// <summary>
    /// X of the next column to place, which also equals the number of columns placed, since Update
    /// adds one per column.
    /// </summary>
    private int SectionsAcross;
    private float UpperBlock;
    private float LowerBlock;
    /// <summary>
    /// Block centres of the previous column; Generate_Section keeps new ones within MaxSeperation
    /// of these. Start seeds them with HighBound and LowBound.
    /// </summary>
    private float PreUpperBlock;
    private float PreLowerBlock;
    private bool UseLowerBlockStart;
    private float PlayerPosX;
    public int TotalPlayerDistance;
    /// <summary>
    /// While true, Update places blocks at a fixed centred gap and spawns no hazards; Start sets it
    /// true.
    /// </summary>
    public bool SectionBoundary;
    public GameObject EasterEgg;
    public float Y_DimensionOfBlock;
    public float HighBound;
    public float LowBound;
    public float MinSpacing;
    public float MaxSeperation;
    private float SectionStartPoint;
    public GameObject MapBlock;
    private GameObject Player;
    public GameObject BackgroundSection;
    public GameObject Bird;
    private bool BackgroundSectionsMade;
    public bool GameOver = false;
    /// <summary>
    /// Starts false, so the first step needs the half-step arming first: with a step of 100, it is
    /// armed at 50 and raised at 100.
    /// </summary>
    private bool IncreaseDifficulty;
    private UnityScript.Lang.Array ScoreArray;
    public string PlayerName;
    public string Name;
    private bool HighScoreAdded;
    public float HazardBarrierProb;
    public float HazardHalfBarrierProb;
    public float HazardUpDownProb;
    public float HazardFollowProb;
    public GameObject HazardBarrier;
    public GameObject HazardHalfBarrier;
    public GameObject HazardUpDown;
    public GameObject HazardFollow;
    /// <summary>
    /// Set once a column gets a hazard, so the later checks for that column skip. It is cleared
    /// after each column, which allows at most one hazard per column, tried in barrier, half
    /// barrier, up-down, follow order.
    /// </summary>
    private bool HazardSpawned;
    public GUIStyle SpecialAtt;
    public GUISkin CustomGUI;
    private string GameAtts;
    private string Dud;
    private UnityScript.Lang.Array GameAttsArray;
    /// <summary>
    /// Distance between difficulty raises; the next six fields are added to their targets at each
    /// step.
    /// </summary>
    private int IncreaseDifficultyAfter;
    private float BarrierIncreaseProb;
    private float HalfBarrierIncreaseProb;
    private float UpDownIncreaseProb;
    private float FollowIncreaseProb;
    private float MinSpacingMod;
    private float MaxSeperationMod;
    /// <summary>
    /// Multiplies TotalPlayerDistance for the score shown in OnGUI; stays 1 unless the settings
    /// file sets it.
    /// </summary>
    private int DifficultyMultiplier;

    public Level_Gen()
    {
        this.ScoreArray = new UnityScript.Lang.Array();
        this.GameAttsArray = new UnityScript.Lang.Array();
        this.IncreaseDifficultyAfter = 100;
        this.DifficultyMultiplier = 1;
    }


    public virtual void Start()
    {
        // With no settings file the array stays empty, and the count check below keeps the
        // inspector values.
        if (System.IO.File.Exists("Phoenix Rush_Data/GameAtts"))
        {
            System.IO.StreamReader streamReader = System.IO.File.OpenText("Phoenix Rush_Data/GameAtts");
            // A non-null seed makes the loop run. The first line goes to Dud and is dropped, the
            // loop keeps every second line after it, and it ends after pushing the null returned
            // at end of file, which the pop removes. Lines A, B, C, D, E give [B, D].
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
        // Indexes count kept values only, every second line after the first. Fewer than 28 values
        // keeps the inspector values. Indexes 8 to 18 are not read here.
        if (this.GameAttsArray.Count > 27)
        {
            this.Y_DimensionOfBlock = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[0]));
            this.HighBound = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[1]));
            this.LowBound = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[2]));
            this.MinSpacing = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[3]));
            this.MaxSeperation = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[4]));
            this.HazardBarrierProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[5]));
            this.HazardUpDownProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[6]));
            this.HazardFollowProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[7]));
            // The cast truncates, so 2.9 becomes 2.
            this.IncreaseDifficultyAfter = (int)UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[19]));
            this.MinSpacingMod = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[20]));
            this.MaxSeperationMod = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[21]));
            this.BarrierIncreaseProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[22]));
            this.UpDownIncreaseProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[23]));
            this.FollowIncreaseProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[24]));
            this.HalfBarrierIncreaseProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[25]));
            this.HazardHalfBarrierProb = UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[26]));
            this.DifficultyMultiplier = (int)UnityBuiltins.parseFloat(RuntimeServices.op_Addition(string.Empty, this.GameAttsArray[27]));
        }
        UnityEngine.Object.Instantiate(this.Bird, new Vector3(0, (this.LowBound + this.HighBound) / 2, 0), Quaternion.Euler(0, 90, 0));
        // FindWithTag gives null when nothing is tagged Player; Update then only sets GameOver.
        this.Player = GameObject.FindWithTag("Player");
        this.PreUpperBlock = this.HighBound;
        this.PreLowerBlock = this.LowBound;
		// Block height plus minimum gap must fit between the bounds: 2 + 4 <= 10 - 0 passes, while
		// 2 + 9 fails. Destroy takes effect after the frame, so the lines below still run.
		if (!(this.Y_DimensionOfBlock + this.MinSpacing <= this.HighBound - this.LowBound))
        {
            print("invalid values");
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // Three background tiles at x 0, because SectionsAcross is still 0 here, stacked at y -15,
        // 15 and 45.
        UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross, -15, 10), Quaternion.Euler(90, -180, 0));
        UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross, 15, 10), Quaternion.Euler(90, -180, 0));
        UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross, 45, 10), Quaternion.Euler(90, -180, 0));
        this.SectionBoundary = true;
    }


    public virtual void Update()
    {
        if (this.Player != null)
        {
            // The distance is the sum of two Player_Fly values, read from the same component
            // twice.
            this.TotalPlayerDistance = ((Player_Fly)this.Player.GetComponent(typeof(Player_Fly))).TotalDistance + ((Player_Fly)this.Player.GetComponent(typeof(Player_Fly))).DistanceFromSectionStart;
            this.PlayerPosX = this.Player.transform.position.x;
            // IncreaseDifficulty re-arms only halfway between steps, so each multiple of
            // IncreaseDifficultyAfter raises difficulty once even over several frames. With 100:
            // raised at 100, re-armed at 150, raised at 200. It is 100 until the settings file sets
            // it, and a zero there makes the modulo throw.
            if (this.TotalPlayerDistance % this.IncreaseDifficultyAfter == 0 &&  this.TotalPlayerDistance > 1 && this.IncreaseDifficulty == true)
	{
		this.HazardBarrierProb = this.HazardBarrierProb + this.BarrierIncreaseProb;
		this.HazardHalfBarrierProb = this.HazardHalfBarrierProb + this.HalfBarrierIncreaseProb;
		this.HazardUpDownProb = this.HazardUpDownProb + this.UpDownIncreaseProb;
		this.HazardFollowProb = this.HazardFollowProb + this.FollowIncreaseProb;
		// MinSpacing shrinks and MaxSeperation grows at each step, so later gaps may be narrower
		// and shift further between columns.
		this.MinSpacing = this.MinSpacing - this.MinSpacingMod;
		this.MaxSeperation = this.MaxSeperation + this.MaxSeperationMod;
		this.IncreaseDifficulty = false;
	}
	if(this.TotalPlayerDistance%this.IncreaseDifficultyAfter == (this.IncreaseDifficultyAfter/2))
	{
		this.IncreaseDifficulty = true;
	}
	 
	if(this.SectionBoundary == true)
	{
		// Boundary columns use a fixed centred gap: HighBound 10, LowBound 0, MinSpacing 4 and
		// Y_DimensionOfBlock 2 give an offset of 5 - 2 - 1 = 2, so UpperBlock is 8 and LowerBlock
		// is 2.
		this.UpperBlock = this.HighBound - ((this.HighBound+this.LowBound)/2 - this.MinSpacing/2 - this.Y_DimensionOfBlock/2);
		this.LowerBlock = this.LowBound + ((this.HighBound+this.LowBound)/2 - this.MinSpacing/2 - this.Y_DimensionOfBlock/2);
	}

	// Each multiple of 75 spawns three tiles 60 ahead only once, because the flag blocks repeats
	// on later frames at the same column until remainder 15 clears it. At 0 this adds tiles at x
	// 60; at 75 they go to x 135.
	if((this.SectionsAcross%75) == 0 && this.BackgroundSectionsMade == false)
	{
		UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross + 60, -15, 10), Quaternion.Euler(90, -180, 0));
		UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross + 60, 15, 10), Quaternion.Euler(90, -180, 0));
		UnityEngine.Object.Instantiate(this.BackgroundSection, new Vector3(this.SectionsAcross + 60, 45, 10), Quaternion.Euler(90, -180, 0));
		this.BackgroundSectionsMade = true;
	}
	if((this.SectionsAcross%75) == 15)
	{
		this.BackgroundSectionsMade = false;
	}

            // At most one column is placed per frame. With the player at x 12.5, columns up to 42
            // get placed before this stops.
            if (!(this.SectionsAcross >= this.PlayerPosX + 30))
            {
                if (!this.SectionBoundary)
                {
                    this.Generate_Section();

                    if (UnityEngine.Random.value < this.HazardBarrierProb)
                    {
                        // The full barrier sits at the gap midpoint, scaled to 1.2 times the space
                        // between the blocks less one block height: UpperBlock 8, LowerBlock 2 and
                        // height 2 give 4.8.
                        GameObject HazardBarrierInstant = (UnityEngine.Object.Instantiate(this.HazardBarrier, new Vector3(this.SectionsAcross, (this.UpperBlock + this.LowerBlock) / 2, -0.1f), Quaternion.Euler(0, 0, 0)) as GameObject);

                        HazardBarrierInstant.transform.localScale = new Vector3(1, (this.UpperBlock - this.LowerBlock - this.Y_DimensionOfBlock) * 1.2f, 1);
			            this.HazardSpawned = true;
                    }

                    if (UnityEngine.Random.value < this.HazardHalfBarrierProb && this.HazardSpawned == false)
                    {
                        // The half barrier defaults to the lower half, rotated 180: midpoint 5,
                        // LowerBlock plus half a block 3, average 4, minus 5 * 0.05 gives 3.75. A
                        // coin flip moves it to the upper half instead, (5 + 7) / 2 + 0.25 = 6.25,
                        // with rotation 0. The 0.05 nudge scales with the midpoint, not with the
                        // gap.
                        float HalfBarrierTempYPoz = ((this.UpperBlock + this.LowerBlock) / 2 + (this.LowerBlock + this.Y_DimensionOfBlock / 2)) / 2 - (this.UpperBlock + this.LowerBlock) / 2 * 0.05f;
                        int HalfBarrierTempRotation = 180;

                        if (UnityEngine.Random.value < 0.5f)
                        {
                            HalfBarrierTempYPoz = ((this.UpperBlock + this.LowerBlock) / 2 + (this.UpperBlock - this.Y_DimensionOfBlock / 2)) / 2 + (this.UpperBlock + this.LowerBlock) / 2 * 0.05f;
                            HalfBarrierTempRotation = 0;
                        }

                        GameObject HalfHazardBarrierInstant = (UnityEngine.Object.Instantiate(this.HazardHalfBarrier, new Vector3(this.SectionsAcross, HalfBarrierTempYPoz, -0.1f), Quaternion.Euler(0, 0, HalfBarrierTempRotation)) as GameObject);

                        // Half the full barrier's unscaled height: (8 - 2 - 2) / 2 = 2.
                        HalfHazardBarrierInstant.transform.localScale = new Vector3(1, ((this.UpperBlock - this.LowerBlock - this.Y_DimensionOfBlock) / 2), 1);
			            this.HazardSpawned = true;
                    }

                    // Up-down and follow hazards appear only on even columns.
                    if (UnityEngine.Random.value < this.HazardUpDownProb && this.HazardSpawned == false && this.SectionsAcross % 2 == 0)
                    {
                        UnityEngine.Object.Instantiate(this.HazardUpDown, new Vector3(this.SectionsAcross, (this.UpperBlock + this.LowerBlock) / 2, 0), Quaternion.Euler(0, 0, 0));
                        this.HazardSpawned = true;
                    }

                    if (UnityEngine.Random.value < this.HazardFollowProb && this.HazardSpawned == false && this.SectionsAcross % 2 == 0)
                    {
                        UnityEngine.Object.Instantiate(this.HazardFollow, new Vector3(this.SectionsAcross, (this.UpperBlock + this.LowerBlock) / 2, 0), Quaternion.Euler(0, 0, 0));
                        this.HazardSpawned = true;
                    }
                }
                // Both blocks are placed for every column, boundary or not; the lower one is
                // turned 180 degrees about z.
                UnityEngine.Object.Instantiate(this.MapBlock, new Vector3(this.SectionsAcross, this.UpperBlock, 0), Quaternion.Euler(0, 0, 0));
                UnityEngine.Object.Instantiate(this.MapBlock, new Vector3(this.SectionsAcross, this.LowerBlock, 0), Quaternion.Euler(0, 0, 180));
                this.PreUpperBlock = this.UpperBlock;
                this.PreLowerBlock = this.LowerBlock;
                this.HazardSpawned = false;
                this.SectionsAcross++;
            }
        }
        if (this.Player == null)
        {
            this.GameOver = true;
        }
    }


    public virtual void Generate_Section()
    {
        // UpperBlock is uniform from Y_DimensionOfBlock + MinSpacing up to HighBound, so 2, 4 and
        // 10 give 6 to 10. The loop redraws until the value lies within MaxSeperation of
        // PreUpperBlock, so it ends only if that window overlaps the range; after Start,
        // PreUpperBlock 10 and MaxSeperation 1.5 accept 8.5 to 10.
        this.UpperBlock = UnityEngine.Random.value * (this.HighBound - (this.Y_DimensionOfBlock + this.MinSpacing)) + (this.Y_DimensionOfBlock + this.MinSpacing);
        while (this.UpperBlock > this.PreUpperBlock + this.MaxSeperation || this.UpperBlock < this.PreUpperBlock - this.MaxSeperation)
        {
            this.UpperBlock = UnityEngine.Random.value * (this.HighBound - (this.Y_DimensionOfBlock + this.MinSpacing)) + (this.Y_DimensionOfBlock + this.MinSpacing);
        }
        // LowerBlock runs from LowBound to LowBound + UpperBlock - Y_DimensionOfBlock -
        // MinSpacing: UpperBlock 9 with LowBound 0 gives 0 to 3, keeping the centres at least 6
        // apart. It depends on the UpperBlock just chosen, so the order of these steps matters.
        this.LowerBlock = UnityEngine.Random.value * (this.UpperBlock - (this.Y_DimensionOfBlock + this.MinSpacing)) + this.LowBound;
        while (this.LowerBlock > this.PreLowerBlock + this.MaxSeperation || this.LowerBlock < this.PreLowerBlock - this.MaxSeperation)
        {
            this.LowerBlock = UnityEngine.Random.value * (this.UpperBlock - (this.Y_DimensionOfBlock + this.MinSpacing)) + this.LowBound;
        }
    }


    public virtual void OnGUI()
    {
        GUI.skin = this.CustomGUI;
        // Font sizes follow screen width: at 1280 pixels, box 28, button 38, label 89.
        GUI.skin.box.fontSize = (int)(Screen.width * 0.022f);
        GUI.skin.button.fontSize = (int)(Screen.width * 0.03f);
        GUI.skin.label.fontSize = (int)(Screen.width * 0.07f);
        if (this.GameOver)
        {
            // Re-read on every GUI pass, so the table shows Score_Tracker's current array.
            this.ScoreArray = ((Score_Tracker)this.GetComponent(typeof(Score_Tracker))).ScoreArray;
            if (((Score_Tracker)this.GetComponent(typeof(Score_Tracker))).NewHighScore && !this.HighScoreAdded)
            {
                // The shown score is distance times DifficultyMultiplier: 230 with multiplier 2
                // shows 460.
                GUI.Box(new Rect(Screen.width / 2 - Screen.width / 6, Screen.height / 6, Screen.width / 3, Screen.height / 4), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Congratulations \n You got a new High Score \n", this.TotalPlayerDistance * this.DifficultyMultiplier), "\n Please Enter Your Name"));
                // TextField returns the edited text on each pass, so it must be stored back into
                // Name; input is capped at 15 characters.
                this.Name = GUI.TextField(new Rect(Screen.width / 2 - Screen.width / 7, Screen.height / 2.3f, Screen.width / 3.5f, Screen.height / 12), this.Name, 15);
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 1.8f, Screen.width / 5, Screen.height / 13), "Done"))
                {
                    // One specific name spawns the EasterEgg prefab at the origin, and only when
                    // nothing tagged EasterEgg exists.
                    if (this.Name == "Pinkie Pie" && !GameObject.FindWithTag("EasterEgg"))
                    {
                        UnityEngine.Object.Instantiate(this.EasterEgg, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                    }
                    this.PlayerName = this.Name;
                    // Setting this hides the prompt, and the checks below show the table and
                    // buttons in the same pass.
                    this.HighScoreAdded = true;
                }
            }
            if (!((Score_Tracker)this.GetComponent(typeof(Score_Tracker))).NewHighScore || this.HighScoreAdded)
            {
                // The table needs at least 30 entries: ten rows, each made of three consecutive
                // entries written as a.   b:   c.
                GUI.Box(new Rect(Screen.width / 3, 0, Screen.width / 3, Screen.height / 1.7f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("High Scores:\n", this.ScoreArray[0]), ".   "), this.ScoreArray[1]), ":   "), this.ScoreArray[2]), "\n"), this.ScoreArray[3]), ".   "), this.ScoreArray[4]), ":   "), this.ScoreArray[5]), "\n"), this.ScoreArray[6]), ".   "), this.ScoreArray[7]), ":   "), this.ScoreArray[8]), "\n"), this.ScoreArray[9]), ".   "), this.ScoreArray[10]), ":   "), this.ScoreArray[11]), "\n"), this.ScoreArray[12]), ".   "), this.ScoreArray[13]), ":   "), this.ScoreArray[14]), "\n"), this.ScoreArray[15]), ".   "), this.ScoreArray[16]), ":   "), this.ScoreArray[17]), "\n"), this.ScoreArray[18]), ".   "), this.ScoreArray[19]), ":   "), this.ScoreArray[20]), "\n"), this.ScoreArray[21]), ".   "), this.ScoreArray[22]), ":   "), this.ScoreArray[23]), "\n"), this.ScoreArray[24]), ".   "), this.ScoreArray[25]), ":   "), this.ScoreArray[26]), "\n"), this.ScoreArray[27]), ".   "), this.ScoreArray[28]), ":   "), this.ScoreArray[29]));
            }
            if (!((Score_Tracker)this.GetComponent(typeof(Score_Tracker))).NewHighScore || this.HighScoreAdded)
            {
                // The distance message appears only when there was no new high score.
                if (!((Score_Tracker)this.GetComponent(typeof(Score_Tracker))).NewHighScore)
                {
                    this.SpecialAtt.fontSize = (int)(Screen.width * 0.022f);
                    GUI.Box(new Rect(Screen.width / 3 + Screen.width / 24, Screen.height / 1.8f, Screen.width / 4, Screen.height / 5.5f), RuntimeServices.op_Addition("It's over, but you made it this far: ", this.TotalPlayerDistance * this.DifficultyMultiplier), this.SpecialAtt);
                }
                // Restart reloads RunJumpShoot, so Start runs again and the course is rebuilt from
                // column 0.
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 1.32f, Screen.width / 5, Screen.height / 13), "Menu"))
                {
                    Application.LoadLevel("Menu");
                }
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 1.2f, Screen.width / 5, Screen.height / 13), "Restart"))
                {
                    Application.LoadLevel("RunJumpShoot");
                }
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 1.1f, Screen.width / 5, Screen.height / 13), "Quit"))
                {
                    Application.Quit();
                }
            }
        }
    }
}
