/*
 * Times one named step in whole milliseconds and writes the elapsed time to the console each time
 * Stop is called.
 */
using System;
using System.Diagnostics;

namespace renbeRen.AudioAnalysis
{
    public class StopWatch
    {
        private System.Diagnostics.Stopwatch stopWatch = new Stopwatch();
        private int _elapsed;
        private string _process = string.Empty;

        public StopWatch(string process="")
        {
            this._process = process;
        }
        public void Start()
        {
            this.stopWatch.Start();
        }

        public void Stop()
        {
            this.stopWatch.Stop();
            // The elapsed time is read before the reset below and cast to int.
            this._elapsed = (int)this.stopWatch.ElapsedMilliseconds;
            Output(_process, _elapsed);

            // Resetting after each Stop makes the next Start time a fresh interval instead of
            // adding to the previous one.
            this.stopWatch.Reset();
        }

        public void Output(string process, int elapsed)
        {
            Console.WriteLine(process + "耗时:" + elapsed.ToString() + "ms");
        }
    }
}
