/*
 * When Cube_board enters the trigger, adds this path's score values into the shared bfcar1 buffer
 * and zeroes each value it adds, so that value is not counted again.
 */
using System;
using UnityEngine;


[System.Serializable]
public class path_score : MonoBehaviour
{
   public VarBufferScr bfcar1;
   public int score_cost;
   public int score_divider;
   public float score_multiplier1;
   public int score_secret;
   public int main_start_locker;

    public void Start()
    {
    }

    public void Update()
    {
    }

     public void OnTriggerEnter(Collider other)
    {
        if(other.name == "Cube_board")
        {
            bfcar1.difficulty1 = bfcar1.difficulty1 + score_cost;
            score_cost = 0;
            bfcar1.secret1 = bfcar1.secret1 + score_secret;
            score_secret = 0;
            bfcar1.main_start_lockerx1 = bfcar1.main_start_lockerx1 + main_start_locker;
            main_start_locker = 0;
            // The divider is added only while bfcar1.timer1 is below 4; otherwise it stays here
            // for a later entry.
            if(!(bfcar1.timer1 >= 4))
            {
                bfcar1.dividerx1 = bfcar1.dividerx1 + score_divider;
                score_divider = 0;
            }
            if(bfcar1.main_start_lockerx1 > 0)
            {
                // Depends on main_start_lockerx1 as just updated above; the sum is truncated, so 3
                // plus 1.7 gives 4.
                bfcar1.multiplierx1 = (int)(bfcar1.multiplierx1 + score_multiplier1);
                score_multiplier1 = 0;
            }   
        }
    }
    
    public void Main()
    {

    }
}
