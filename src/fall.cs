/*
 * Plays a random clip from aclips at a random pitch between 0.25 and 3 when any collider enters
 * the trigger, unless a sound is already playing.
 */
using System;
using UnityEngine;


[System.Serializable]
public class fall : MonoBehaviour
{
    public AudioClip[] aclips;
    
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
        if(!audio.isPlaying)
        {
            audio.pitch =  UnityEngine.Random.Range(0.25f, 3);
        audio.clip = GetAudio();
        audio.Play();
        }

    }

    public void Main()
    {

    }
}
