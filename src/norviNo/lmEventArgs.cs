/*
 * Event argument types the forms raise: slider values, phase flags, mode picks, EQ band and filter
 * point changes, and EQ reset, pass and mode choices. Each holds in public fields what its
 * constructor is given, with no checks. The three enums name the choices that the operate and
 * option events carry.
 */
using System;

namespace norviNo
{
    public class lmSliderValueEventArgs : EventArgs
    {
        public short _value;

        public lmSliderValueEventArgs(short v)
        {
            _value = v;
        }
    }

    public class lmPhaseValueEventArgs : EventArgs
    {
        public bool _phase;

        public lmPhaseValueEventArgs(bool phase)
        {
            _phase = phase;
        }
    }

    public class ModeSelectEventArgs : EventArgs
    {
        public renleTec.lmMode mode;

        public ModeSelectEventArgs(renleTec.lmMode mode)
        {
            this.mode = mode;
        }
    }

    public class EQChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the band object itself, since lmEQ is a class, so a handler reads the band's
        /// current values rather than a snapshot.
        /// </summary>
        public lmEQ.lmEQ EQ;
        public lmEQ.EQValueType Valuetype;

        /// <summary>
        /// Valuetype stays at its default, EQValueType.Gain, with this constructor, so a handler
        /// cannot tell a gain change from an unspecified one.
        /// </summary>
        public EQChangedEventArgs(lmEQ.lmEQ eq)
        {
            EQ = eq;
        }

        public EQChangedEventArgs(lmEQ.lmEQ eq, lmEQ.EQValueType t)
        {
            EQ = eq;
            Valuetype = t;
        }
    }

    public class FilterChangedEventArgs : EventArgs
    {
        public lmEQ.lmEQFilterPoint _fPoint;

        public FilterChangedEventArgs(lmEQ.lmEQFilterPoint fPoint)
        {
            _fPoint = fPoint;
        }
    }

    public enum EQOperate
    {
        Reset,
        Pass,
        DisPass
    }

    public class EQOperateEventArgs : EventArgs
    {
        public EQOperate operate;

        public EQOperateEventArgs(EQOperate operate)
        {
            this.operate = operate;
        }
    }

    public enum EQModeOption
    {
        Manual,
        Auto,
        Sing,
        Disco
    }

    public class EQModeOptionEventArgs : EventArgs
    {
        public EQModeOption option;

        public EQModeOptionEventArgs(EQModeOption option)
        {
            this.option = option;
        }
    }

    public enum lmEQOptions
    {
        EQReset,
        EQPass,
        Manual,
        Auto,
        Sing,
        Disco
    }

    public class EQOptionEventArgs : EventArgs
    {
        public lmEQOptions option { get; set; }

        public EQOptionEventArgs(lmEQOptions option)
        {
            this.option = option;
        }
    }
}
