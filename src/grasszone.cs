/*
 * Plays a random clip while a rigidbody stays in the trigger; pl1 blocks another start until
 * Update's timer passes one second and clears it.
 */
using System;
using UnityEngine;


[System.Serializable]
public class grasszone : MonoBehaviour
{
    public AudioClip[] aclips;
   bool pl1;
   float timer1;
   public float volume1 = 1;
    
    public AudioClip GetAudio()
    {
        return aclips[UnityEngine.Random.Range(0, aclips.Length)];
    }

    public void Update()
    {
        timer1 += Time.deltaTime;
       if(!(timer1 <= 1))
       {
           pl1 = false;
           timer1 = 0;
       }
    }
    
    public void OnTriggerStay(Collider other)
    {
        if(!audio.isPlaying && !pl1 && other.rigidbody)
        {
        // Volume reaches volume1 at 50 units per second; at 10 units per second it is 0.2 ×
        // volume1.
        audio.volume = Mathf.Clamp(other.rigidbody.velocity.magnitude * 0.02f, 0, 1)* volume1;
        audio.clip = GetAudio();
        audio.Play();
        pl1 = true;
        }

    }

    public void Main()
    {
    }
}
