using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Keeps a top-ten table in ScoreArray as triples of rank, name and score. When the game ends it
/// inserts the run's weighted score once and rewrites the file.
/// </summary>
public class Score_Tracker : MonoBehaviour
{

    int ScoreNum;
    bool RunOnce;
    string Score;
    string ScoreName;
    public ArrayList ScoreArray = new ArrayList();
    ArrayList ScoreNumberArray = new ArrayList();
    int ComparingScore;
    ArrayList NewScoreArray = new ArrayList();
    public bool NewHighScore;
    string NewName;
    int NewScore;
    string ScoreToCompair;
    string UpdateRankings;
    int AppendingScoreFile;
    int HighScoreFoundAt;

    //difflicuty multiplier (to prevent users from cheating on higher levels of difficulty)
    int DifficultyMultiplier = 1;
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
    // This will open the Score file and save the necisary data to an 
    // Array used for comparing high scores
    public void Start()
    {
        if (File.Exists("Phoenix Rush_Data/GameAtts"))
        {
            StreamReader GetData = File.OpenText("Phoenix Rush_Data/GameAtts");
            GameAtts = "Bypass First Line";
            Dud = GetData.ReadLine();
            while (GameAtts != null)
            {
                GameAtts = GetData.ReadLine();
                GameAttsArray.Add(GameAtts);
                Dud = GetData.ReadLine();
            }
            // This uses the same paired-line read as the flyer script. Without index 27 the
            // multiplier stays 1.
            GameAttsArray.RemoveAt(GameAttsArray.Count - 1);
            GetData.Close();
        }
        if (GameAttsArray.Count > 27)
        {
            DifficultyMultiplier = (int)float.Parse("" + GameAttsArray[27]);
        }
        RunOnce = true;
        if (File.Exists("Phoenix Rush_Data/Score"))
        {
            StreamReader OpenScore = File.OpenText("Phoenix Rush_Data/Score");
            // The first line read is the header, which is not stored. After it, each name line and
            // score line pair becomes one triple with a running rank number.
            Score = OpenScore.ReadLine();
            while (Score != null)
            {
                ScoreNum++;
                ScoreArray.Add(ScoreNum);
                ScoreName = OpenScore.ReadLine();
                Score = OpenScore.ReadLine();
                ScoreArray.Add(ScoreName);
                ScoreArray.Add(Score ?? "0");
            }
            OpenScore.Close();
        }
        else
        {
            print("Could not Open the file: " + "Score" + " for reading.");
        }
        // A missing or short file leaves empty entries, scored 0, up to ten.
        while (ScoreArray.Count < 30)
        {
            ScoreNum++;
            ScoreArray.Add(ScoreNum);
            ScoreArray.Add("");
            ScoreArray.Add("0");
        }
    }

    // When the player runs out of fuel this section runs once to
    // save and save high scores. 
    public void Update()
    {
        if (GetComponent<Level_Gen>().GameOver && RunOnce)
        {
            //start and init new score update
            NewName = GetComponent<Level_Gen>().PlayerName;
            // The distance is multiplied by the difficulty value so that harder settings rank
            // higher.
            NewScore = GetComponent<Level_Gen>().TotalPlayerDistance*DifficultyMultiplier;
            //Check for a new high score
            while ((ComparingScore<10)&&(NewHighScore==false))
            {
                // Score sits at offset 2 of each triple. Start has loaded or made ten triples.
                ScoreToCompair = ""+ScoreArray[(ComparingScore*3)+2];
                if(NewScore>int.Parse(ScoreToCompair))
                {
                    // A new triple is inserted before the beaten entry, reusing that entry's rank.
                    // Removing the last three items then keeps exactly ten triples.
                    ScoreArray.Insert((ComparingScore*3),ScoreArray[(ComparingScore*3)]);
                    ScoreArray.Insert((ComparingScore*3)+1,NewName);
                    ScoreArray.Insert((ComparingScore*3)+2,NewScore);
                    ScoreArray.RemoveAt(ScoreArray.Count - 1);
                    ScoreArray.RemoveAt(ScoreArray.Count - 1);
                    ScoreArray.RemoveAt(ScoreArray.Count - 1);
                    HighScoreFoundAt = ComparingScore;
                    NewHighScore=true;
                }
                ComparingScore++;
            }
            //Update the rankings
            while((ComparingScore<10)&&(NewHighScore==true))
            {
                // Every entry after the new one gets rank index+1. ComparingScore is already past
                // the insertion point, so those entries shift down by one.
                ScoreArray[(ComparingScore*3)]=(ComparingScore+1);// increment the rankings by one
                ComparingScore++;
            }
            //update the score file
            if((NewHighScore)&&(RunOnce)&&!string.IsNullOrEmpty(NewName))
            {           
                    NewName = GetComponent<Level_Gen>().PlayerName;
                    ScoreArray[(HighScoreFoundAt*3)+1] = NewName;
                
                    // The file is rewritten with a header line and then name and score lines only.
                    // Start skips that header when it reads the file back.
                    File.WriteAllText("Phoenix Rush_Data/Score","High Score File: " + "\r\n");
                    while (AppendingScoreFile < 10)
                    {
                        File.AppendAllText("Phoenix Rush_Data/Score", ScoreArray[(AppendingScoreFile * 3) + 1] + "\r\n");
                        File.AppendAllText("Phoenix Rush_Data/Score", ScoreArray[(AppendingScoreFile * 3) + 2] + "\r\n");
                        AppendingScoreFile++;
                    }
                    RunOnce = false;
            }
            //check if player's score is higher or lower than top ten.
            if (NewHighScore == false)
            {
                // If no score was beaten, the check is stopped for good. A high score with an
                // empty name keeps retrying on later frames.
                RunOnce = false; // Prevent this from running anymore.
            }
        }//end of game state 
    }// end of update        
}
