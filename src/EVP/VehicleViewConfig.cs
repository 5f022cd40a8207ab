/*
 * Component that only stores view distances, height, damping and minimums plus two transforms in
 * public fields; it runs no code of its own.
 */
using UnityEngine;

namespace EVP
{
    public class VehicleViewConfig : MonoBehaviour
    {
        public float viewDistance = 10;
        public float viewHeight = 3.5f;
        public float viewDamping = 3;

        public Transform lookAtPoint;
        public Transform driverView;

        public float viewMinHeight;
        public float viewMinDistance = 3.8f;
    }
}
