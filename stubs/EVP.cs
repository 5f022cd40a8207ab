// Stand-in for the vehicle physics asset's classes (namespace EVP) that the scripts name: no physics runs.
using UnityEngine;

namespace EVP
{
    public class VehicleStandardInput : MonoBehaviour { public static bool isBrake; }
    public class TireMarksRenderer : MonoBehaviour { }
    public class TireParticleEmitter : MonoBehaviour { }
}
