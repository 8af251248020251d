/*
 * Fades the brake sound up by 0.01 per frame while the wheel's angular drag exceeds 10 and it
 * spins faster than 2 radians per second, and down by 0.01 otherwise.
 */
using System;
using UnityEngine;


[System.Serializable]
public class brake : MonoBehaviour
{
    public Rigidbody whellbody;
    public void Start()
    {
    }

    public void Update()
    {
        if(!(whellbody.angularDrag <= 10))
        {
            if(!(whellbody.angularVelocity.magnitude <= 2))
            {
                if(!(audio.volume >= 1))
                    audio.volume = audio.volume + 0.01f;
                return;
            }
        }
        if(!(audio.volume <= 0))
            audio.volume = audio.volume - 0.01f;

    }

    public void Main()
    {

    }
}
