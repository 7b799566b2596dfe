/*
 * Turns the item IDs equipped in five Global slots (Leg, Head, Body, Tangya, Trail) into seven
 * summed stat modifiers and passes them to RunRun once at Start. Each slot matches at most one ID
 * in its if-else chain and adds fixed amounts, and an ID with no branch, such as 0, adds nothing.
 * Every sum starts at zero, so bonuses from different slots stack and negative amounts offset
 * them. hpr ends up true if either Leg 302 or Trail 302 is worn.
 */
using UnityEngine;

[System.Serializable]
public class ChrEquipment : MonoBehaviour
{
    //===============================================================================
	//  Init
	//===============================================================================
    
	//===============================================================================
	//  Setup Method
	//===============================================================================
    public void Start ()
    {
        SetTangyaEq();
    }
	
   	//===============================================================================
    public void Update ()
    {
	}

    //===============================================================================
    //  Method Call
	//===============================================================================
   	//탕야 능력치 설정...
	//===============================================================================
    public void SetTangyaEq()
    {
        // spd, pwr and cth are floats and str, awa and slp are ints; all of them go to
        // RunRun._SetAbility without further change.
        float spd = 0;
        float pwr = 0;
        float cth = 0;
        int str = 0;
        bool hpr = false;
        int awa = 0;
        int slp = 0;
        
		
        
        //////////// 장비-  각부위별 능력치 //////////

        //============ Leg =============
        int tLeg = Global.charEq_Leg;
        // Leg IDs 1 to 3 add 10 to a single stat, while the 100, 200 and 300 tiers give larger
        // bonuses, most of them paired with a cth penalty.
        if (tLeg == 1)
        {
            spd += 10;
        }
        else if (tLeg == 2)
        {
            pwr += 10;
        }
        else if (tLeg == 3)
        {
            cth += 10;
        }
        else if (tLeg == 101)   //pure
        {
            // Example: Leg 101 alone gives spd 30 and cth -10, and adding Head 101 (spd 10, cth
            // -5) brings this to spd 40 and cth -15.
            spd += 30;
            cth += -10;
        }
        else if (tLeg == 102)   //pure
        {
            spd += 10;
            pwr += 20;
            cth += -10;
        }
        else if (tLeg == 201)   //air
        {
            spd += 50;
            cth += -10;
        }
        else if (tLeg == 202)   //air
        {
            spd += 20;
            pwr += 30;
            cth += -10;
        }
        else if (tLeg == 301)   //holy
        {
            spd += 80;
        }
        else if (tLeg == 302)   //holy
        {
            // hpr is only set to true here and by Trail 302, and nothing in this method sets it
            // back to false.
            hpr = true;
            cth += 50;
        }
        else if (tLeg == 303)   //pain
        {
            slp += 5;
            pwr += 30;
            cth += 30;
        }
        else if (tLeg == 304)   //pain
        {
            spd += 60;
        }
		
		
		//============ Head =============
        int tHead = Global.charEq_Head;
        // Head IDs 4 and 5 only lower spd, by 20 and by 30.
        if (tHead == 1)
        {
            str += 1;
        }
        else if (tHead == 2)
        {
            pwr += 5;
        }
        else if (tHead == 3)
        {
            cth += 5;
        }
        else if (tHead == 4)    //pure
        {
            spd += -20;
        }
        else if (tHead == 5)    //pure
        {
            spd += -30;
        }
        else if (tHead == 101)   //pure
        {
            spd += 10;
            cth += -5;
        }
        else if (tHead == 102)   //pure
        {
            spd += -5;
            pwr += 5;
        }
        else if (tHead == 201)   //air
        {
            spd += -5;
            str += 4;
        }
        else if (tHead == 202)   //air
        {
            spd += -5;
            pwr += 20;
            cth += 10;;
        }
        else if (tHead == 301)   //holy
        {
            spd += 10;
            pwr += 15;
            str += 3;
        }
        else if (tHead == 302)   //holy
        {
            spd += 20;
            pwr += 30;
            cth += 20;
        }
        else if (tHead == 303)   //fain
        {
            str += 4;
            spd += 5;
            pwr += 30;
            cth += 20;
        }
        else if (tHead == 304)   //fain
        {
            str += 6;
            // Nearly every entry that touches awa lowers it; Tangya 201 and 202 are the only ones
            // that raise it.
            awa += -15;
            spd += 10;
        }

       
		//============ Body =============
        int tBody = Global.charEq_Body;
        // Body entries mostly trade a str or pwr gain against an awa or spd cost; Body 304, for
        // example, gives str 6 and spd 30 but awa -15.
        if (tBody == 1)
        {
            str += 3;
        }
        else if (tBody == 2)
        {
            str += 1;
            awa += -2;
        }
        else if (tBody == 3)
        {
            spd += 10;
            pwr += 5;
        }
        else if (tBody == 101)          //pure
        {
            str += -2;
            pwr += 30;
        }
        else if (tBody == 102)          //pure
        {
            str += 3;
            awa += -2;
            spd += -10;
        }
        else if (tBody == 201)          //air
        {
            spd += 30;
            pwr += 20;
            cth += -10;
        }
        else if (tBody == 202)          //air
        {
            spd += -10;
            pwr += 50;;
        }
        else if (tBody == 301)          //holy
        {
            spd += 30;
            pwr += 30;
            cth += 20;
        }
        else if (tBody == 302)          //holy
        {
            spd += 50;
            pwr += 20;
            cth += 20;
        }
        else if (tBody == 303)          //fain
        {
            str += 4;
            awa += -4;
            spd += 20;
        }
        else if (tBody == 304)          //fain
        {
            str += 6;
            awa += -15;
            spd += 30;
        }
        
		//============ Tangya =============
        int tTangya = Global.charEq_Tangya;
        // Tangya modifiers are mostly small, and its 303 and 304 entries trade str for awa.
        if (tTangya == 1)
        {
            awa += -2;
        }
        else if (tTangya == 2)
        {
            str += 1;
        }
        else if (tTangya == 3)
        {
            pwr += 5;
        }
        else if (tTangya == 4)
        {
            spd += -5;
        }
        else if (tTangya == 5)
        {
            spd += -10;
        }
        else if (tTangya == 101)        //pure
        {
            spd += 5;
        }
        else if (tTangya == 102)        //pure
        {
            awa += -15;
        }
        else if (tTangya == 201)        //air
        {
            spd += 10;
            awa += 1;
        }
        else if (tTangya == 202)        //air
        {
            spd += 20;
            awa += 2;
        }
        else if (tTangya == 301)        //holy
        {
            spd += 20;
            pwr += 20;
        }
        else if (tTangya == 302)        //holy
        {
            spd += 20;
            cth += 20;
        }
        else if (tTangya == 303)        //fain
        {
            str += 3;
            awa += -6;
        }
        else if (tTangya == 304)        //fain
        {
            str += 5;
            awa += -10;
            spd += -5;
        }
       
		//============ Trail =============
       	int tTrail = Global.charEq_Trail;
        // Trail is the only slot besides Leg 303 that adds slp. It has no branch for ID 3, so a
        // Trail of 3 adds nothing.
        if (tTrail == 1)
        {
            slp += 1;
        }
        else if (tTrail == 2)
        {
            str += 2;
        }
        else if (tTrail == 101)         //pure
        {
            slp += 2;
        }
        else if (tTrail == 102)         //pure
        {
            slp += 2;
            spd += -10;
            pwr += 10;
            
        }
        else if (tTrail == 201)         //air
        {
            slp += 3;
            spd += -10;
            pwr += 15;
            
        }
        else if (tTrail == 202)         //air
        {
            str += 5;
            spd += -10;
        }
        else if (tTrail == 301)         //holy
        {
            slp += 4;
            spd += -10;
            pwr += 20;
        }
        else if (tTrail == 302)         //holy
        {
            hpr = true;
        }
        else if (tTrail == 303)         //fain
        {
            slp += 8;
            spd += -10;
        }
        else if (tTrail == 304)         //fain
        {
            spd += 50;
        }
        else if (tTrail == 305)         //fain
        {
            // Only the Trail slot has a 305 entry.
            slp += 10;
        }

        // Needs a RunRun in the scene when Start runs. The arguments go in the order spd, pwr,
        // cth, awa, hpr, str, slp, which differs from the order the sums are declared in. Example:
        // Leg 201, Head 202 and Trail 304 with the other slots at 0 give spd 50-5+50=95, pwr 20
        // and cth -10+10=0.
        RunRun script = (RunRun)FindObjectOfType(typeof(RunRun));
        script._SetAbility(spd, pwr, cth, awa, hpr, str, slp);
    }

	//===============================================================================
	//  End Method
	//===============================================================================
}
