using System;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A coordinate map of the panel: dB to y, Hz to x, x to Hz, degrees to y.
    /// </summary>
    public delegate float CalcCoorHandler(float value);

    /// <summary>
    /// Tells the main window that the RTA was switched on or off.
    /// </summary>
    public delegate void UpdateStatusHandler();

    /// <summary>
    /// The cursor cross on the panel; x and y of -1 are unused.
    /// </summary>
    public class showCross
    {
        public static int crossLength = 8;     // half length in pixels

        public bool _isShow = false;
        public int _x = -1;
        public int _y = -1;

        public void Update(bool isShow, int x, int y)
        {
            _isShow = isShow;
            _x = x;
            _y = y;
        }
    }

    /// <summary>
    /// The panel the analyser draws on.
    /// </summary>
    public static class AudioRTAPanel
    {
        public static renbeRen.solvaTor.lmPlotPanel EQPanel;
    }

    /// <summary>
    /// A reference trace group was shown or hidden.
    /// </summary>
    public class ShowChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        public bool _isShow;

        public ShowChangedEventArgs(RefTraceGroupNum gn, bool isShow)
        {
            _gn = gn;
            _isShow = isShow;
        }
    }

    /// <summary>
    /// A slot (0..3) of a reference trace group was picked.
    /// </summary>
    public class GroupCurrIndexChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        public int _currIndex;

        public GroupCurrIndexChangedEventArgs(RefTraceGroupNum gn, int currIndex)
        {
            _gn = gn;
            _currIndex = currIndex;
        }
    }
}
