/*
 * Names an output device by GUID and description, and ToString returns the description.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class OutputDevice
    {
        public Guid guid = Guid.Empty;
        public string description = string.Empty;

        public override string ToString()
        {
            return description;
        }
    }
}
