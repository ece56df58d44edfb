// Placeholder for the lead's FormMain.cs: AudioAnalysis.BindEQPanel reads these two members of FormMain, so the
// analyser compiles only with them. Delete this file once FormMain.cs declares the shared panel and its RTA status
// (the wiring is in the audio branch's report).
namespace renbeRen
{
    public partial class FormMain
    {
        public renbeRen.solvaTor.lmEQPanel EQPanel;

        public void UpdateFFTStatus()
        {
        }
    }
}
