/*
 * Plays a start sound while up or keypad 8 is held, speed is under 30 and space is not held; stops
 * it on release, above 30, or with space.
 */
using System;
using UnityEngine;


[System.Serializable]
public class whell_start : MonoBehaviour
{
     public Rigidbody carbody;
    public void Start()
    {
    }

    public void Update()
    {
        if(Input.GetKey("[8]") || Input.GetKey("up"))
            {
                if(!(carbody.velocity.magnitude >= 30))
                    if(!Input.GetKey("space"))
                        if(!audio.isPlaying)
                            audio.Play();
                
            }
            else
                audio.Stop();
            if(!(carbody.velocity.magnitude <= 30))
                audio.Stop();
            if(Input.GetKey("space"))
                audio.Stop();
            // Past 3 seconds, playback jumps back to 2, repeating the stretch from 2 to 3 seconds
            // while the key is held.
            if(!(audio.time <=3)) 
                audio.time = 2;
            
    }

    public void Main()
    {
    }
}
