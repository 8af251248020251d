/*
 * Plays a random clip at a random pitch and a slightly varied volume when a collider tagged TR
 * enters; trig1 blocks another start until any collider exits.
 */
using System;
using UnityEngine;


[System.Serializable]
public class minicollision : MonoBehaviour
{
    public AudioClip[] aclips;
    bool trig1;
    public float volvar1;
    public AudioClip GetAudio()
    {
        return aclips[UnityEngine.Random.Range(0, aclips.Length)];
    }

    public void Start()
    {
    }

    public void Update()
    {

    }
    
    public void OnTriggerEnter(Collider other)
    {
        if(other.tag == "TR" && !audio.isPlaying && !trig1)
        {
            // With volvar1 = 0.2, the volume is drawn from 0.8 to 1.
            audio.volume = UnityEngine.Random.Range(1 - volvar1, 1);
            audio.pitch =  UnityEngine.Random.Range(0.55f, 3);
        audio.clip = GetAudio();
        audio.Play();
        trig1 = true;
        }
    }
    
    public void OnTriggerExit(Collider other)
    {
        trig1 = false;
    }

    public void Main()
    {
    }
}
