using System;
using UnityEngine;


[System.Serializable]
public class lookAt : MonoBehaviour
{
   public Transform target;
   public Camera aaa;
   public float aaafovplus;
    public void Start()
    {
    }

    public void Update()
    {
        var targetRotation = Quaternion.LookRotation(target.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 15.0f);
        // Zoom speed is scaled by frame time, so the change per second does not depend on frame
        // rate.
        var zoomStep = 4*Time.deltaTime;
        aaa.fieldOfView =  aaa.fieldOfView + aaafovplus;
        // Treats a speed within 0.01 of zero as stopped.
        if(!(aaafovplus <= -0.01f) && !(aaafovplus >= 0.01f))
            aaafovplus = 0;
        // Holding the right button widens the view, up to 125; holding the left narrows it, down
        // to 30. With neither held, the speed eases back toward zero and stops there.
        if(Input.GetMouseButton(1) && !(aaa.fieldOfView >= 125))
            aaafovplus += zoomStep;
        else if(Input.GetMouseButton(0) && !(aaa.fieldOfView <= 30))
            aaafovplus -= zoomStep;
        else
            if(!(aaafovplus <=0))
                aaafovplus = Mathf.Clamp(aaafovplus - zoomStep, 0, 2);
            else
                if(!(aaafovplus >= 0))
                    aaafovplus = Mathf.Clamp(aaafovplus + zoomStep, -2, 0);
        // Keeps the speed within ±2 degrees per frame, and the field of view within 15 to 140.
        aaafovplus = Mathf.Clamp(aaafovplus,-2,2);
        aaa.fieldOfView = Mathf.Clamp(aaa.fieldOfView,15,140);
    }

    public void Main()
    {

    }
}
