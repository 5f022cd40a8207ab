/*
 * Counts down a level time limit picked from Menu.count and shows it as mm:ss in myText. Once it
 * reaches zero, it mutes audio, hides steering, freezes time and shows the failure panel. The
 * countdown pauses while BusLogic.Parked is true.
 */
using UnityEngine;

using UnityEngine.UI;
public class Timer : MonoBehaviour
{
 	private float mytimer;
 	private int levelnumber;
	private int minutes,seconds,fraction;
	public Text myText;
	bool isGameOver;
	bool isfailed;
	void Start()
	{
		
		isGameOver = false;
		// Menu.count 1 to 12 gives 300 to 1060 seconds, and any other value gives 1500.
		switch(Menu.count)
		{
		case 1:
			mytimer = 300f;
			break;
		case 2:
			mytimer = 360f;
			break;
		case 3:
			mytimer = 420f;
			break;
		case 4:
			mytimer = 480f;
			break;
		case 5:
			mytimer = 540f;
			break;
		case 6:
			mytimer = 620f;
			break;
		case 7:
			mytimer = 700f;
			break;
		case 8:
			mytimer = 760f;
			break;
		case 9:
			mytimer = 840f;
			break;
		case 10:
			mytimer = 920f;
			break;
		case 11:
			mytimer = 1000f;
			break;
		case 12:
			mytimer = 1060f;
			break;
		default:
			mytimer = 1500f;
			break;



		}
	}
	public GameObject Levelfailed;
	public GameObject pausebtn;
	void LateUpdate()
	{
		if(BusLogic.Parked==false)
		{
		mytimer-=Time.deltaTime;
		// The cast truncates first, so 125.7 seconds becomes 125 and shows as 02:05.
		minutes = (int) mytimer/60;
		seconds = (int) mytimer % 60; 
		myText.text = minutes.ToString("00")+ ":" + seconds.ToString("00");
		// The flag makes the failure steps run once, and the zero time scale then stops the
		// countdown.
		if (!isGameOver)
		{
			if (mytimer <= 0f)
			{
				BusLogic.Hidesteer=true;
				AudioListener.volume=0;
				isGameOver=true;
				Time.timeScale=0;
				Levelfailed.SetActive(true);
				pausebtn.SetActive(false);
			}
		}

		}




	}
	

}
