using System;
using UnityEngine;

namespace HUD
{
    // Ticks the HUD once a frame, after the world has moved; sits on the HUD's root before the
    // HUDPlayer, which hands it its update.
    public class HUDTicker : MonoBehaviour
    {
        public static HUDTicker instance;

        public Action tickingFunc;

        void Awake()
        {
            instance = this;
        }

        void LateUpdate()
        {
            if (tickingFunc != null)
            {
                tickingFunc();
            }
        }

        public void StopTicker()
        {
            tickingFunc = null;
        }

        void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}
