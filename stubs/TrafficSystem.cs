// Stand-in for the traffic system asset's classes that TrafficSystemVehiclePlayer builds on: no traffic runs.
using UnityEngine;

public class TrafficSystemVehicle : MonoBehaviour
{
    public virtual void Start() { }
    public virtual void Update() { }
}

public class TrafficSystemTrafficLight : MonoBehaviour { }
