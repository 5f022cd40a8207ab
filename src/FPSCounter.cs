using UnityEngine;

// Draws a frames/second indicator with OnGUI.
//
// It calculates frames/second over each updateInterval,
// so the display does not keep changing wildly.
//
// It is also fairly accurate at very low FPS counts (<10).
// We do this not by simply counting frames per interval, but
// by accumulating FPS for each frame. This way we end up with
// correct overall FPS even if the interval renders something like
// 5.5 frames.

public class FPSCounter : MonoBehaviour
{
	public float updateInterval = 0.5F;

	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	
	public Rect position = new Rect(10,10,75,25);
    private string text = string.Empty;

	
	void Start()
	{
		timeleft = updateInterval;
	}

    void OnGUI()
    {
        GUI.Label(position, text, "box");
    }

	void Update()
	{
		// Scaled time is used, so the interval stretches with Time.timeScale and never ends while
		// it is 0.
		timeleft -= Time.deltaTime;
        // The real frame time gives the rate, also while time is frozen. Frames of 0.02 s and 0.1 s
        // add 50 and 10, averaging 30 FPS.
        accum += 1f / Time.unscaledDeltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
            text = string.Format("{0:F2} FPS", accum/frames);
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
