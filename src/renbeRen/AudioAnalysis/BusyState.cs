/*
 * Busy flag whose every read and write of isBusy takes a per-instance lock; a check followed by a
 * separate set is still two steps, not one atomic operation.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class BusyState
    {
        private Object _stateLock = new Object();
        private bool _busyState = false;
        public bool isBusy
        {
            get
            {
                bool isBusy;
                lock (_stateLock)
                {
                    isBusy = this._busyState;
                }
                return isBusy;
            }
            set
            {
                lock (_stateLock)
                {
                    this._busyState = value;
                }
            }
        }
    }//BusyState
}//renbeRen.AudioAnalysis
