using UnityEngine;
using System.IO;

public class Score_Tracker_Example : MonoBehaviour
{

    public object ScoreFile;
    public string Score;
    // Prints every line of the Score file to the log
    public void Start()
    {
        // Reads the score file the tracker writes, relative to the working directory.
        if (File.Exists("Phoenix Rush_Data/Score"))
        {
            print("reading score file");
            StreamReader OpenScore = File.OpenText("Phoenix Rush_Data/Score");
            string Ln = OpenScore.ReadLine();
            while (Ln != null)
            {
                Debug.Log(Ln);
                Ln = OpenScore.ReadLine();
            }
            OpenScore.Close();
            Debug.Log(Path.GetFileName("Score"));
        }
        else
        {
            Debug.Log("Could not Open the file: " + "Score" + " for reading.");
        }
    }

    public void Update()
    {

    }
}
