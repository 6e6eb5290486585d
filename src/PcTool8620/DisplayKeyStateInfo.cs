/*
 * Holds one display key's press state and timing: its index, pressed flags, down and up times, and
 * pressed-event bookkeeping.
 */
using System;

namespace PcTool8620
{
    public struct DisplayKeyStateInfo
    {
        public DateTime LastEventTimeStamp;

        public int ButtonIndex;
        public bool ButtonIsPressed;
        public bool ButtonWasPressed;
        public DateTime ButtonDownTimeStamp;
        public DateTime ButtonUpTimeStamp;
        public bool ButtonWasShortPressedEventSent;
        public DateTime ButtonIsPressedEventTimeStamp;
        public int ButtonIsPressedEventSentCounter;
        /// <summary>
        /// Leaves LastEventTimeStamp, ButtonDownTimeStamp and ButtonUpTimeStamp as they are; only
        /// the index, flags, pressed-event timestamp and counter go back to defaults.
        /// </summary>
        public void Reset()
        {
            ButtonIndex = 0;
            ButtonIsPressed = false;
            ButtonWasPressed = false;
            ButtonWasShortPressedEventSent = false;
            ButtonIsPressedEventTimeStamp = DateTime.MinValue;
            ButtonIsPressedEventSentCounter = 0;
        }
    }
}
