using System.Runtime.CompilerServices;

// The tests point lmTCPClient at the device stand-in on loopback.
[assembly: InternalsVisibleTo("renbeRen.Tests")]
