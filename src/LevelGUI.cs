/*
 * Draws a difficulty menu on each GUI pass. Each of the three difficulty buttons overwrites the
 * GameAtts settings file with a preset file and loads the RunJumpShoot scene; Level_Gen and
 * RobotHazard read that settings file in Start. Go back hands control to the Menu component.
 */
using UnityEngine;
using System.IO;
using System;

[System.Serializable]
public class LevelGUI : MonoBehaviour
{
    public GUISkin newSkin;

    public virtual void levelSelect()
    {
        GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
        if (GUI.Button(new Rect(220, 170, Screen.width * 0.327f, Screen.height * 0.1f), "Easy"))
        {
            // Copy with overwrite set to true replaces any settings file left by an earlier
            // choice.
            System.IO.File.Copy("Phoenix Rush_Data/Easy", "Phoenix Rush_Data/GameAtts", true);
            Application.LoadLevel("RunJumpShoot");
        }
        if (GUI.Button(new Rect(220, 270, Screen.width * 0.327f, Screen.height * 0.1f), "Normal"))
        {
            System.IO.File.Copy("Phoenix Rush_Data/Medium", "Phoenix Rush_Data/GameAtts", true);
            Application.LoadLevel("RunJumpShoot");
        }
        if (GUI.Button(new Rect(220, 370, Screen.width * 0.327f, Screen.height * 0.1f), "Hard"))
        {
            System.IO.File.Copy("Phoenix Rush_Data/Hard", "Phoenix Rush_Data/GameAtts", true);
            Application.LoadLevel("RunJumpShoot");
        }
        if (GUI.Button(new Rect(220, 470, 180, 40), "Go back"))
        {
            // Both components are found by type name and toggled through late-bound property
            // setting, so this menu stops drawing once its own component is disabled.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.GetComponent("Menu"), "enabled", true);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.GetComponent("LevelGUI"), "enabled", false);
        }
        GUI.EndGroup();
    }


    public virtual void OnGUI()
    {
        // The skin is assigned before drawing, so every control in levelSelect uses it.
        GUI.skin = this.newSkin;
        this.levelSelect();
    }
}
