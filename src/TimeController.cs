/*
 * Runs a per-level countdown and turns mouse clicks into gameplay actions. Start resets the shared
 * static flags and reads this level's time from the table using the loaded scene index. Update
 * raycasts each click against the pause button, the crane-fix target and the digger icon. It then
 * counts the timer down while unpaused and shows the time's-up dialog once the time drops below
 * zero. Coroutines carry out the delayed effects: dropping the roof and marking the level
 * complete, or attaching a wall piece to the crane and handing it to the driving components.
 */
using UnityEngine;
using System.Collections;

public class TimeController : MonoBehaviour
{
    /// <summary>
    /// Seconds allowed per level, indexed by Application.loadedLevel; the loaded scene index must
    /// be below the table's 23 entries, or Start and Update will throw.
    /// </summary>
    int[] timeToCompleteLevels = {
		100,//1
		100,
		100,//3
		100,
		100,//5
		100,
		100,
		100,
		90,//9
		90,
		90,
		80,//12
		80,
		80,
		80,
		80,
		80,
		80,
		80,
		80,
		80,
		80,
		80,//23

	};
	public GameObject excavator1;
	public GameObject dumper;
	public GameObject fixCrane;
	public GameObject fixAnim;
	public GameObject roof;
	public GameObject mycrane;
	public TextMesh timeTM;
	public float timeToCompleteLevel;
	/// <summary>
	/// These flags are static so other scripts can read them, and statics outlive a scene reload,
	/// which is why Start clears them.
	/// </summary>
	public static bool isTimeOver= false;
	public static bool isGamePaused = false;
	public GameObject buttonPaused;
	public Camera cam;
	RaycastHit hit;
	Ray ray;

	public static int counter=1;
    public GameObject diggerIcon;
   

	static bool digCount=false;
	public static bool digCount2=false;
    public GameObject pizzaboy;
    public static bool levelCompl=false;
    public GameObject controls;
    bool checkIt;
    public GameObject wallCrane;
    public GameObject wallCrane2;

    void Start()
    {
        digCount = false;
        digCount2 = false;
        levelCompl = false;
        // For example, scene index 9 reads the tenth entry, giving 90 seconds.
        timeToCompleteLevel=timeToCompleteLevels[Application.loadedLevel];
        checkIt=false;
        counter=1;
        isTimeOver = false;
        isGamePaused = false;
    }
    public GameObject gamecontrol;
    void Update()
    {
        // On Android the back key returns to scene 0.
        if (Input.GetKeyUp(KeyCode.Escape) && Application.platform==RuntimePlatform.Android)
                              Application.LoadLevel ( 0 );
        ray=cam.ScreenPointToRay(Input.mousePosition);
        if ( Input.GetMouseButtonDown(0) )
        {


            if ( Physics.Raycast(ray,out hit) )
            {


                if ( hit.collider.gameObject==buttonPaused && isGamePaused==false )
				{
                    // Setting isGamePaused stops the countdown below on its own, and timeScale 0
                    // also freezes scaled time for everything else.
                    GetComponent<GameDialogs>().Dia_Paused(true);
					isGamePaused = true;
                    AdNetwork.showChartboost("Default");
                    Time.timeScale=0f;
                    
					}

                if (hit.collider.gameObject == fixCrane)
                {
                    fixAnim.animation.Play();
                    // Hiding the clicked target means it can't be hit again, so fixcran starts
                    // only once.
                    hit.collider.gameObject.SetActive(false);
                    StartCoroutine("fixcran");   
                }

                // The digger icon starts the first wall's ride, then the second, once each.
                if (hit.collider.gameObject == diggerIcon)
                {
                    if (!digCount)
                    {
                        digCount = true;
                        StartCoroutine("diger");
                    }
                    else if (!digCount2)
                    {
                        digCount2 = true;
                        StartCoroutine("diger2");
                    }
                }
            }

		}

        // The countdown stops once it goes below zero, and isTimeOver guards the block below, so
        // the time's-up dialog and timeScale 0 happen a single time.
        if ( timeToCompleteLevel >= 0f && isGamePaused==false )
        {
		{
				timeToCompleteLevel-=Time.deltaTime;
				}
		}
		
		if ( timeToCompleteLevel < 0 && isTimeOver == false )
		{
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
			isTimeOver = true;
            Time.timeScale=0;
		}
		
		// The cast truncates toward zero, so 47.6 seconds left on a 100-second level shows
		// "47/100", and -0.3 shows "0/100".
		timeTM.text = ((int)timeToCompleteLevel).ToString()+"/"+timeToCompleteLevels[Application.loadedLevel].ToString();
    }

    IEnumerator fixcran()
    {
        yield return new WaitForSeconds(2);  
        // The roof gets gravity and is unparented so it falls freely instead of following its
        // parent.
        roof.rigidbody.useGravity=true;
        roof.transform.parent=null;
        levelCompl=true;
    }
    IEnumerator diger()
    {
        // After 3 seconds the wall is parented to the crane and the body is switched kinematic
        // off, on, then off at 0.2-second steps. The crane is lifted 0.5 units, and its driving,
        // detection and rotation components are enabled with engine power 25.
        yield return new WaitForSeconds(3);              
                wallCrane.transform.parent = mycrane.transform;
                gamecontrol.SetActive(true);
                mycrane.GetComponent<Rigidbody>().isKinematic = false;
                yield return new WaitForSeconds(0.2f);
                mycrane.GetComponent<Rigidbody>().isKinematic = true;
                yield return new WaitForSeconds(0.2f);
			 	mycrane.GetComponent<Rigidbody>().isKinematic=false;
				mycrane.transform.position=new Vector3(mycrane.transform.position.x,mycrane.transform.position.y+0.5f,mycrane.transform.position.z);
					GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
					mycrane.GetComponent<CarController>().enabled=true;
					mycrane.GetComponent<CarController>().enginePower=25;
					mycrane.GetComponent<Detection2>().enabled=true;
					mycrane.GetComponent<Rotation>().enabled=true;
    }
    IEnumerator diger2()
    {
        // Same sequence as diger, carrying the second wall piece.
        yield return new WaitForSeconds(3);
        wallCrane2.transform.parent = mycrane.transform;
        gamecontrol.SetActive(true);
        mycrane.GetComponent<Rigidbody>().isKinematic = false;
        yield return new WaitForSeconds(0.2f);
        mycrane.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(0.2f);
        mycrane.GetComponent<Rigidbody>().isKinematic = false;
        mycrane.transform.position = new Vector3(mycrane.transform.position.x, mycrane.transform.position.y + 0.5f, mycrane.transform.position.z);
        GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
        mycrane.GetComponent<CarController>().enabled = true;
        mycrane.GetComponent<CarController>().enginePower = 25;
        mycrane.GetComponent<Detection2>().enabled = true;
        mycrane.GetComponent<Rotation>().enabled = true;
    }
    /// <summary>
    /// Shows the time's-up dialog after t seconds.
    /// </summary>
    IEnumerator Delay(float t)
    {
        yield return new WaitForSeconds(t);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
    }
}
