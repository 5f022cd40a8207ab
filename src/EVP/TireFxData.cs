/*
 * Holds per-tire effect state: last mark index and particle time start at -1, the rest at zero or
 * null.
 */
using UnityEngine;

namespace EVP
{
    public class TireFxData
    {
        public int lastMarksIndex = -1;
        public float lastParticleTime = -1;
        public TireMarksRenderer lastRenderer;
        public float marksDelta = 0;
        public TireParticleEmitter lastEmitter;
        public float slipTime = 0;
    }
}
