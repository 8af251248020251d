/*
 * Scales a wind sound with the cube of car speed: volume reaches its cap of 1 near 79 units per
 * second, where pitch is 2.2.
 */
using System;
using UnityEngine;


[System.Serializable]
public class bigwind : MonoBehaviour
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
        audio.pitch = (vol1) * 2 + 0.2f;
    }
    
    public void Main()
    {

    }
}
