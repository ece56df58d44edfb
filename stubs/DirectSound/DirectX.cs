// Stands in for the Managed DirectX base assembly: only the exception type that DSAudioIn.cs catches.
using System;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
    }
}
