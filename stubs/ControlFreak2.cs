// Stand-in for ControlFreak2, the touch-controls asset: the axes, keys and touch position that the
// scripts read through CF2Input. The host feeds them through the members marked as the stand-in's own.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly Dictionary<KeyCode, int> downFrames = new Dictionary<KeyCode, int>();

        /// <summary>The setter is the stand-in's own: where the finger touches.</summary>
        public static Vector3 mousePosition { get; set; }

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        public static bool GetKeyDown(KeyCode key) => downFrames.TryGetValue(key, out int frame) && frame == Time.frameCount;

        /// <summary>The stand-in's own: holds an axis of the on-screen joystick at a value.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>The stand-in's own: the key goes down in the next frame, and for that frame only.</summary>
        public static void PressKey(KeyCode key) => downFrames[key] = Time.frameCount + 1;
    }
}
