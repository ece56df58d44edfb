using System;

namespace renbeRen
{
    /// <summary>
    /// The device mode FormSystem asks to call.
    /// </summary>
    public class DeviceModeEventArgs : EventArgs
    {
        public short index;

        public DeviceModeEventArgs(short index)
        {
            this.index = index;
        }
    }

    /// <summary>
    /// Whether FormSystem stays in key-lock password mode.
    /// </summary>
    public class InputKeyLockPasswordModeEventArgs : EventArgs
    {
        public bool isInputMode;

        public InputKeyLockPasswordModeEventArgs(bool isInputMode)
        {
            this.isInputMode = isInputMode;
        }
    }
}
