/*
 * Draws the main menu with Unity's immediate-mode GUI each frame: a backdrop and title, buttons
 * that open a difficulty panel or a best-scores panel, a quit button, and two image buttons that
 * open web pages. Start parses the score file once into ScoreArray as triples of a rank and two
 * lines. displayScores pads and renders that list, and can rebuild it from a reset file. Choosing
 * a difficulty copies that difficulty's file over GameAtts before loading the play scene, where
 * PlayerStats reads it. Update creates or removes the camera-tracking object to match the
 * CameraTracking flag, which the difficulty panel's toggle sets.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
[System.Serializable]
public class Menu : MonoBehaviour 
{ /*
 * Description: This script controls the main menu gui to include opening screen, second screen, and quit option.
 */ 
	
	public GUISkin guiSkin; 
	public GUIStyle CustomGUIStyle;
	public Texture2D backDrop1;
	public Texture2D WWWTexture;
	public Texture2D FacebookTexture;
	
	private int ScoreNum;
	/// <summary>
	/// Flat list of triples: a rank number then two lines from the score file, so entry k sits at
	/// indices 3k to 3k+2.
	/// </summary>
	private List<object> ScoreArray = new List<object>();
	/// <summary>
	/// The menu buttons set one of StartGame and DisplayScores and clear the other, so after a
	/// click only one panel is drawn.
	/// </summary>
	public bool StartGame;
	public bool DisplayScores;
	public bool CameraTracking;
	public GameObject CameraTrackingObject;
	
	public void Start()
	{	
		CameraTracking = true;
		// The first line only gates the loop and is never stored, and each pass stores the next
		// two lines. With five lines L1 to L5 the list becomes 1,L2,L3, 2,L4,L5, 3,null,null,
		// because L5 also passes the check and the reads after it hit end of file.
		if(File.Exists("Phoenix Rush_Data/Score"))
		{
			StreamReader Scores = File.OpenText("Phoenix Rush_Data/Score");
			String Line = Scores.ReadLine();
			while (Line != null)
			{
				ScoreNum +=1;
				ScoreArray.Add(ScoreNum);
				String Line2 = Scores.ReadLine();
				Line = Scores.ReadLine();
				ScoreArray.Add(Line2);
				ScoreArray.Add(Line);
			}
			Scores.Close();
			// Reset so that the Reset All reload in displayScores numbers from 1 again.
			ScoreNum = 0;
		}
	}
	
	public void Update()
	{
		// Runs every frame: it spawns the tracking object at the origin when tracking is on and no
		// object tagged CameraYTrack exists, and destroys that object when tracking is off.
		if (!GameObject.FindWithTag("CameraYTrack") && CameraTracking)
		{
			Instantiate(CameraTrackingObject, new Vector3(0, 0, 0),Quaternion.EulerAngles(0,0,0));
		}
		if (GameObject.FindWithTag("CameraYTrack") && !CameraTracking)
		{
			Destroy(GameObject.FindWithTag("CameraYTrack"));
		}
	}
	
	public void OnGUI()
	{
		GUI.skin = guiSkin;
		// Font sizes follow screen width, so at 1000 pixels wide buttons get 35, labels 70 and the
		// credits style 8.
		GUI.skin.button.fontSize = (int) (Screen.width*.035f);
		GUI.skin.label.fontSize = (int) (Screen.width*.07f);
		CustomGUIStyle.fontSize = (int) (Screen.width*.008f);
		GUIStyle TempStyle = new GUIStyle();
		TempStyle.normal.background = backDrop1;
		// The backdrop is drawn first so that the controls drawn after it appear on top.
		GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",TempStyle);
		GUI.Label(new Rect(0,Screen.height*.05f,Screen.width,Screen.height*.2f), "Phoenix Rush");
		if(GUI.Button(new Rect(Screen.width*.03f,Screen.height*.25f,Screen.width*.25f,Screen.height*.1f), "Start Game"))
		{
			DisplayScores = false;
			StartGame = true;
		}
		if(GUI.Button(new Rect(Screen.width*.03f,Screen.height*.4f,Screen.width*.25f,Screen.height*.1f), "Best Scores"))
		{
			StartGame = false;
			DisplayScores = true;
		}
		if(GUI.Button(new Rect(Screen.width*.03f,Screen.height*.55f,Screen.width*.25f,Screen.height*.1f), "Quit"))
		{
			Application.Quit();
			
		}
		if(GUI.Button(new Rect(Screen.width*.03f,Screen.height*.8f,Screen.width*.08f,Screen.height*.15f), WWWTexture))
		{
			Application.OpenURL("http://studio.example/");
		}
		if(GUI.Button(new Rect(Screen.width*.14f,Screen.height*.8f,Screen.width*.08f,Screen.height*.15f), FacebookTexture))
		{
			Application.OpenURL("http://www.facebook.com/ExampleGames");
		}
		// The panels are drawn after the main buttons, so a click that changes the flags shows the
		// new panel in the same OnGUI pass.
		if (StartGame)
		{
			levelSelect();
		}
		if (DisplayScores)
		{
			displayScores();
		}
		GUI.Label(new Rect(Screen.width*.8f,Screen.height*.9f,Screen.width*.2f,Screen.height*.2f), "" + "Phoenix Rush \n All Rights Reserved: Example Games, 2012 \n Publication Rights Held By: \n" + "Alex Sample , Jamie Sample , Robin Sample \n Casey Sample , Jordan Sample \n Sound Effects : Morgan Sample", CustomGUIStyle);
	}
	
	public void levelSelect()
	{
		GUI.BeginGroup(new Rect(0,0,Screen.width,Screen.height));
		if(GUI.Button(new Rect(Screen.width*.4f,Screen.height*.25f,Screen.width*.15f,Screen.height*.1f), "Easy"))
		{
			// Overwrites GameAtts with the chosen difficulty's file before the scene loads, so
			// PlayerStats in the play scene reads that difficulty.
			File.Copy ("Phoenix Rush_Data/Easy","Phoenix Rush_Data/GameAtts",true);
			Application.LoadLevel("RunJumpShoot");
		}
		if(GUI.Button(new Rect(Screen.width*.4f,Screen.height*.35f,Screen.width*.15f,Screen.height*.1f), "Normal"))
		{
			File.Copy ("Phoenix Rush_Data/Medium","Phoenix Rush_Data/GameAtts",true);
			Application.LoadLevel("RunJumpShoot");
		}
		if(GUI.Button(new Rect(Screen.width*.4f,Screen.height*.45f,Screen.width*.15f,Screen.height*.1f), "Hard"))
		{
			File.Copy ("Phoenix Rush_Data/Hard","Phoenix Rush_Data/GameAtts",true);
			Application.LoadLevel("RunJumpShoot");
		}
		// The toggle writes CameraTracking, and Update acts on the new value in the next frame.
		CameraTracking = GUI.Toggle(new Rect(Screen.width*.6f,Screen.height*.25f,Screen.width*.1f,Screen.height*.1f), CameraTracking, "Vertical Camera Tracking");
		GUI.EndGroup();
	}
	
	public void displayScores()
	{
		// Reads items 0–29: a missing or short score file is shown with blank entries up to ten.
		while (ScoreArray.Count < 30)
		{
			// Padding with Count/3+1 continues the numbering, so with 9 items the next triple is
			// numbered 4.
			ScoreArray.Add(ScoreArray.Count / 3 + 1);
			ScoreArray.Add("");
			ScoreArray.Add("");
		}
		GUI.Box(new Rect(Screen.width/2,Screen.height/4,Screen.width/3,Screen.height/1.7f), "High Scores:\n" + ScoreArray[0] + ".   " + ScoreArray[1] + ":   " + ScoreArray[2] + "\n" + ScoreArray[3] + ".   " + ScoreArray[4] + ":   " + ScoreArray[5] + "\n" + ScoreArray[6] + ".   " + ScoreArray[7] + ":   " + ScoreArray[8] + "\n" + ScoreArray[9] + ".   " + ScoreArray[10] + ":   " + ScoreArray[11] + "\n" + ScoreArray[12] + ".   " + ScoreArray[13] + ":   " + ScoreArray[14] + "\n" + ScoreArray[15] + ".   " + ScoreArray[16] + ":   " + ScoreArray[17] + "\n" + ScoreArray[18] + ".   " + ScoreArray[19] + ":   " + ScoreArray[20] + "\n" + ScoreArray[21] + ".   " + ScoreArray[22] + ":   " + ScoreArray[23] + "\n" + ScoreArray[24] + ".   " + ScoreArray[25] + ":   " + ScoreArray[26] + "\n" + ScoreArray[27] + ".   " + ScoreArray[28] + ":   " + ScoreArray[29]);
		if(GUI.Button(new Rect(Screen.width*.5f,Screen.height*.85f,Screen.width/3,Screen.height*.1f), "Reset All"))
		{
			// Overwrites the score file with the reset file and rebuilds ScoreArray with the same
			// parsing as Start; if the result is shorter than 30 items, the padding loop fills it
			// again on the next frame.
			File.Copy ("Phoenix Rush_Data/ScoreReset","Phoenix Rush_Data/Score",true);
			StreamReader Scores = File.OpenText("Phoenix Rush_Data/Score");
			String Line = Scores.ReadLine();
			ScoreArray = new List<object>();
			while (Line != null)
			{
				ScoreNum +=1;
				ScoreArray.Add(ScoreNum);
				String Line2 = Scores.ReadLine();
				Line = Scores.ReadLine();
				ScoreArray.Add(Line2);
				ScoreArray.Add(Line);
			}
			Scores.Close();
			ScoreNum = 0;
		}
	}
}
