using System;
using UnityEngine;


[System.Serializable]
public class bigwind3 : MonoBehaviour
{
   public Rigidbody carbody;
    private float vol1;
    private float vol2;
    private float vollock;
   public float volume1 = 1;
   public float pitch1 = 1;
    public void Start()
    {
    }

    public void Update()
    {
        if(!(vollock >= 100))
            vollock += Time.deltaTime;
        // During the first second vol1 stays 0, so the volume is 0 and the pitch is 0.5.
        if (!(vollock <= 1))
            vol1 = carbody.velocity.magnitude * carbody.velocity.magnitude * 0.02f;
        vol1 = Mathf.Clamp(vol1,0,4);
        audio.volume = vol1 * volume1;
        // Unlike bigwind2, the pitch is capped only through vol1, at 60 × pitch1 + 0.5; at vol1 = 0.5
        // it is 7.5 × pitch1 + 0.5.
        audio.pitch = vol1 * 60/4 * pitch1 + 0.5f;

    }
    public void Main()
    {

    }
}
