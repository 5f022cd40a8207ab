/*
 * Player vehicle whose Start subscribes an empty handler to a traffic light trigger delegate and
 * whose Update does nothing.
 */
using UnityEngine;

public class TrafficSystemVehiclePlayer : TrafficSystemVehicle
{
	public delegate void HasEnteredTrafficLightTrigger(TrafficSystemTrafficLight a_trafficLight) ;
	public HasEnteredTrafficLightTrigger hasEnteredTrafficLightTrigger ;

	// Use this for initialization
	public override void Start () 
	{		
		// Once Start has run, invoking the delegate is not null.
		hasEnteredTrafficLightTrigger += ProcessHasEnteredTrafficLightTrigger ;
	}
	
	// Update is called once per frame
	public override void Update () 
	{
	}

	public void ProcessHasEnteredTrafficLightTrigger(TrafficSystemTrafficLight a_trafficLight)
	{
	}
}
