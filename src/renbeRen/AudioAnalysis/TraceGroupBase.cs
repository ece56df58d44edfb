/*
 * Models a group of four stored reference traces together with the drawable data derived from
 * them. The traces, group number and show setting are serialized. The draw arrays, the update
 * flag, the key frequency list and the lock are transient. Selecting a different, valid trace or
 * turning isShow on raises isNeedtoUpdate. The subclasses' Draw and ClearGraphicData methods all
 * take data_lock, so code that replaces their arrays must hold the same lock for drawing to see a
 * consistent set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace renbeRen.AudioAnalysis
{
    [Serializable]
    public class TraceGroupBase
    {
        /// <summary>
        /// Each subclass constructor fills traces with exactly this many entries.
        /// </summary>
        public const int GroupSize = 4;

        public readonly RefTraceGroupNum groupNum;

        //当前trace
        private int _currIndex;
        public int currIndex
        {
            get { return _currIndex; }
            // traces[value] is read before the index changes, so an index outside 0..3 throws and
            // leaves currIndex as it was. Moving to an invalid (empty) trace changes the index but
            // does not request a redraw.
            set
            {
                if (_currIndex != value)
                {
                    if (traces[value].isValid)
                    {
                        isNeedtoUpdate = true;
                    }
                    _currIndex = value;
                }
            }
        }

        /// <summary>
        /// Subclasses store a SpectrumInfo[] or TransferInfo[] here. Through array covariance,
        /// storing an element of another derived type throws ArrayTypeMismatchException.
        /// </summary>
        public RefTraceInfoBase[] traces;

        public RefTraceInfoBase GetCurrTrace()
        {
            return traces[currIndex];
        }

        public RefTraceInfoBase GetTrace(int index)
        {
            return traces[index];
        }

        public bool CurrTraceIsValid
        {
            get { return GetCurrTrace().isValid; }
        }

        protected bool _isShow;
        public bool isShow
        {
            get { return _isShow; }
            // Only showing requests an update; hiding just clears the flag, and the Draw methods
            // then skip the group.
            set
            {
                if (value)
                {
                    isNeedtoUpdate = true;
                }
                _isShow = value;
            }
        }

        //以下用于Draw的参数
        [NonSerialized]
        public List<int> _keyFreqIndex;

        /// <summary>
        /// 由外部设置，以命令主体是否更新显示数据，若为true，那么显示数据会在下次获取数据后就刷新
        /// </summary>
        [NonSerialized]
        public bool isNeedtoUpdate = false;

        /// <summary>
        /// Does not create traces; each subclass constructor allocates and fills them.
        /// </summary>
        public TraceGroupBase(RefTraceGroupNum gn)
        {
            groupNum = gn;
        }

        //数据更改的锁
        [NonSerialized]
        public Object data_lock = new Object();
        /// <summary>
        /// 清除显示数据
        /// </summary>
        public virtual void ClearGraphicData()
        {
        }
    }

    [Serializable]
    public class SpectrumGroupTrace : TraceGroupBase
    {
        /// <summary>
        /// 图形层面数据
        /// </summary>
        [NonSerialized]
        public Point[] pointList;
        [NonSerialized]
        public double[] bandLevels;
        [NonSerialized]
        public Rectangle[] octaveBands;

        public SpectrumGroupTrace(RefTraceGroupNum gn) : base(gn)
        {
            // Slots start as new SpectrumInfo objects, and a fresh group indexes trace 0.
            traces = new SpectrumInfo[GroupSize];
            for (int i = 0; i < GroupSize; i++)
            {
                traces[i] = new SpectrumInfo();
            }
        }

        /// <summary>
        /// 外部调用，在图形界面上显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        public void DrawSpectrum(Graphics g, Pen pen)
        {
            // Draws nothing while hidden or before pointList has been filled. ClearGraphicData
            // sets it back to null.
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (pointList != null && pointList.Length > 0)
                    {
                        g.DrawLines(pen, pointList);
                    }
                }
            }
        }

        public void DrawOctaves(Graphics g, Brush brush)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (octaveBands != null && octaveBands.Length > 0)
                    {
                        g.FillRectangles(brush, octaveBands);
                    }
                }
            }
        }

        /// <summary>
        /// 清除显示数据
        /// </summary>
        public override void ClearGraphicData()
        {
            // All three arrays are cleared under one lock, so a draw running in parallel sees
            // either the full old set or none.
            lock (data_lock)
            {
                pointList = null;
                bandLevels = null;
                octaveBands = null;
            }
        }
    }

    [Serializable]
    public class TransferGroupTrace : TraceGroupBase
    {
        /// <summary>
        /// 图形层面数据
        /// </summary>
        [NonSerialized]
        public Point[] magPointList;
        [NonSerialized]
        public Point[] phasePointList;

        public TransferGroupTrace(RefTraceGroupNum gn)
            : base(gn)
        {
            // Same layout as the spectrum group, with four TransferInfo slots.
            traces = new TransferInfo[GroupSize];
            for (int i = 0; i < GroupSize; i++)
            {
                traces[i] = new TransferInfo();
            }
        }

        /// <summary>
        /// 外部调用，在图形界面上显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        public void DrawAmp(Graphics g, Pen pen)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (magPointList != null && magPointList.Length > 0)
                    {
                        g.DrawLines(pen, magPointList);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as DrawAmp, using the phase points. Magnitude and phase share one
        /// lock but are checked separately, so either curve can be drawn without the other.
        /// </summary>
        public void DrawPhase(Graphics g, Pen pen)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (phasePointList != null && phasePointList.Length > 0)
                    {
                        g.DrawLines(pen, phasePointList);
                    }
                }
            }
        }

        /// <summary>
        /// 清除显示数据
        /// </summary>
        public override void ClearGraphicData()
        {
            lock (data_lock)
            {
                magPointList = null;
                phasePointList = null;
            }
        }
    }
}
