/*
 * Handles the on-foot player's collisions in one scene. Hitting a "bomb" or "enemy" object starts
 * a delayed level completion, and hitting a "destination" object hands control to the
 * Player-tagged vehicle once. Hitting a "fail" object shows the failure dialog and freezes time.
 * Static flags are reset in Start and shared across instances. levelComp sets finalparkingCounter
 * to 1, which blocks further completions.
 */
using UnityEngine;
using System.Collections;

public class CollisionDetection : MonoBehaviour
{
    /// <summary>
    /// Once the destination branch sets this, later destination hits skip the hand-off until Start
    /// resets it.
    /// </summary>
    private static bool vehicleHandedOff = false;
    public GameObject controls;
    public GameObject backpart;

    public GameObject carControls;
    public GameObject parking2;
    public GameObject ArrowTruck;
    public GameObject greenLiteFirst;
    public GameObject lionArrow;

    public GameObject lion;
    
    public GameObject parkingRef2;

    
    public GameObject[] cashAnim;
    public TextMesh tmCash;

    private static bool val2 = false;

    public static int parkingCounter;
    public static int finalparkingCounter;

    void Start()
    {
        vehicleHandedOff = false;
        val2 = false;

        parkingCounter = 0;
        finalparkingCounter = 0;
    }

    void Update()
    {
        if (Detection2.pizzaboy)
        {
            // The flag is cleared after the move, so the object snaps to parkingRef2 once each
            // time the flag is raised instead of every frame.
            transform.position = new Vector3(parkingRef2.transform.position.x, parkingRef2.transform.position.y, parkingRef2.transform.position.z);
            Detection2.pizzaboy = false;
        }
    }

	void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.tag == "bomb" && finalparkingCounter == 0)
        {

            StartCoroutine("levelComp");
            animation.Play("sit");

        }

        if (hit.collider.tag == "enemy")
        {

            // Enemy hits count only while no completion is running and the game is not paused.
            // Disabling CharterScript1 stops the enemy before its death animation plays.
            if (finalparkingCounter == 0 && TimeController.isGamePaused == false)
            {
                StartCoroutine("levelComp");
                hit.collider.gameObject.GetComponent<CharterScript1>().enabled = false;
                transform.LookAt(hit.collider.transform);
                animation.Play("jump");
                hit.collider.gameObject.animation.Play("death");
            }

        }

        if (hit.collider.tag == "destination")
        {
            Debug.Log(hit.collider.name);
		    
           if(!vehicleHandedOff)
		   {
                vehicleHandedOff = true;
                controls.SetActive(false);
                backpart.SetActive(false);
                transform.rotation = parkingRef2.transform.rotation;
                GameObject.FindWithTag("Player").GetComponent<CarController>().enabled = true;
                GameObject.FindWithTag("Player").GetComponent<Detection2>().enabled = true;
                GameObject.FindWithTag("Player").GetComponent<Rotation>().enabled = true;
                carControls.SetActive(true);
                parking2.SetActive(true);
                ArrowTruck.SetActive(true);
                greenLiteFirst.SetActive(false);
                lionArrow.SetActive(false);
                lion.GetComponent<Animation>().enabled = false;
                // Parenting lion to the Player object makes it move with the vehicle from here on.
                lion.transform.parent = GameObject.FindWithTag("Player").transform;
                GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
		   }

        }

        if (hit.collider.tag == "fail")
        {
            GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
            // With timeScale at zero, a levelComp already waiting on WaitForSeconds stays
            // suspended, because that wait uses scaled time.
            Time.timeScale = 0;
            controls.SetActive(false);
        }


    }

    IEnumerator levelComp() 
    {
        
        // Nonzero from the first hit on blocks the bomb and enemy branches from starting another
        // completion.
        finalparkingCounter = 1;
        yield return new WaitForSeconds(4);
        // GetInt returns 0 for a missing key, so the first completion stores 100 and the next
        // stores 200.
        PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 100);
	
        tmCash.text = PlayerPrefs.GetInt("myCash").ToString();
        Time.timeScale = 0;
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
        controls.SetActive(false);

        // Setting this also blocks the enemy branch, independently of finalparkingCounter.
        TimeController.isGamePaused = true;

    }


  }
