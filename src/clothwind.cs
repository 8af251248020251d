/*
 * Scales a sound with the cube of car speed: volume reaches 1 near 79 units per second, while
 * pitch rises from 0.5 to 1.2.
 */
using System;
using UnityEngine;


[System.Serializable]
public class clothwind : MonoBehaviour
{
   public Rigidbody carbody;
    private float vol1;
    private float vol2;
    public void Start()
    {
    }

    public void Update()
    {
        vol1 = carbody.velocity.magnitude * carbody.velocity.magnitude * carbody.velocity.magnitude * 0.000002f;
        vol1 = Mathf.Clamp(vol1,0,1);
        audio.volume = vol1;
        audio.pitch = (vol1) * 0.7f +0.5f;
    }
    
    public void Main()
    {

    }
}
