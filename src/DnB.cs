/*
 * Fades this object's audio in and lets the player switch music on or off with a top-right button;
 * OnGUI flips and saves the setting, which Update reads each frame to raise or zero the volume.
 */
using System;
using UnityEngine;


[System.Serializable]
public class DnB : MonoBehaviour
{
   public int set_start1;
   public float vol1;
    public int enabled1;
   public GUIStyle Style1;

    public void Start()
    {
         audio.time = PlayerPrefs.GetFloat("audioDnB1"); 
         enabled1 = PlayerPrefs.GetInt("EnabledMusic");
    }
    public void Update()
    {
        if(!(vol1 >= 0.85f) && enabled1 != 0)
        {
            // At 0.0025 per frame, the volume climbs from 0 to the 0.85 cap in about 340 frames.
            vol1 += 0.0025f;
            audio.volume = vol1;
        }
        if(enabled1 == 0)
        {
            vol1 = 0;
 audio.volume = vol1;
        }
    }
    
    public void OnGUI()
    {
        if(enabled1 == 1)
        {
            GUI.color = Color.green;
            if(GUI.Button (new Rect(Screen.width -100, 0, 100, 50), "music on"))
            {
                enabled1 = 0;
                PlayerPrefs.SetInt("EnabledMusic",0);
            }
        }
        else if(GUI.Button (new Rect(Screen.width -100, 0, 100, 50), "music off"))
        {
            enabled1 = 1;
            PlayerPrefs.SetInt("EnabledMusic",1);
        }
        GUI.color = Color.white;
    }

    public void Main()
    {
    }
}
