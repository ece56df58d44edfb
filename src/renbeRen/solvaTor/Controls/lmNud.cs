/*
 * Builds the EQ number boxes. Each shows one entry of an lmEQData table and keeps its position in
 * currIndex. The buttons, the arrow keys and lmNud_MouseWheel step that index by one; typed text
 * snaps to the nearest entry when the box validates it (Enter or leaving the box). Every index
 * change, by the user or by a currIndex set, raises lmValueChaned; callers detach around code
 * sets. The subclasses only pick the table and the decimals.
 */
using System;
using System.Windows.Forms;
using lmEQ;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// 按表取值的数字框
    /// </summary>
    public class lmNud : NumericUpDown {

        #region fields

        private readonly float[] _table;
        private short _currIndex;
        /// <summary>
        /// Set while Value follows currIndex, so that change is not snapped again.
        /// </summary>
        private bool _showing;

        public event EventHandler lmValueChaned;

        #endregion

        #region constructors

        protected lmNud(float[] table, int decimalPlaces) {
            _table = table;
            DecimalPlaces = decimalPlaces;
            // The range comes from the table here, so a currIndex set can't fall outside it
            // before the Designer sets its own.
            Minimum = (decimal)table[0];
            Maximum = (decimal)table[table.Length - 1];
            ShowIndex();
        }

        #endregion

        #region Properties

        public short currIndex {
            get { return _currIndex; }
            set {
                value = norviNo.lmUtility.ConstrainValue(value, 0, (short)(_table.Length - 1));
                bool changed = _currIndex != value;
                _currIndex = value;
                ShowIndex();
                if (changed && lmValueChaned != null) {
                    lmValueChaned(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region methods

        private void ShowIndex() {
            _showing = true;
            Value = (decimal)_table[_currIndex];
            _showing = false;
        }

        private short NearestIndex(decimal value) {
            short nearest = 0;
            for (short i = 1; i < _table.Length; i++) {
                if (Math.Abs((decimal)_table[i] - value) < Math.Abs((decimal)_table[nearest] - value))
                    nearest = i;
            }
            return nearest;
        }

        public override void UpButton() {
            if (UserEdit)
                ValidateEditText();
            currIndex++;
        }

        public override void DownButton() {
            if (UserEdit)
                ValidateEditText();
            currIndex--;
        }

        /// <summary>
        /// One index step per wheel message; lmEQParam also hands on the turns it receives.
        /// </summary>
        public void lmNud_MouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta > 0)
                UpButton();
            else
                DownButton();
        }

        #endregion

        #region Event Handlers

        protected override void OnValueChanged(EventArgs e) {
            base.OnValueChanged(e);
            // _table is still null while the NumericUpDown constructor sets its first value.
            if (_showing || _table == null)
                return;
            // Typed text (or any other Value set) lands on the nearest table entry.
            currIndex = NearestIndex(Value);
        }

        /// <summary>
        /// Takes no step of its own: the turn goes on to the lmEQParam around the box, which hands
        /// it to the focused box through lmNud_MouseWheel. Stepping here too would count each turn
        /// twice, and NumericUpDown's own handling would step several lines at once.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
        }

        #endregion
    }

    /// <summary>
    /// 增益 (dB)
    /// </summary>
    public class lmNudGain : lmNud {
        public lmNudGain()
            : base(lmEQData.GetInstance().gains, 1) {
        }
    }

    /// <summary>
    /// 频率 (Hz)
    /// </summary>
    public class lmNudFreq : lmNud {
        public lmNudFreq()
            : base(lmEQData.GetInstance().freqs, 1) {
        }
    }

    /// <summary>
    /// Q值
    /// </summary>
    public class lmNudQValue : lmNud {
        public lmNudQValue()
            : base(lmEQData.GetInstance().QValues, 2) {
        }
    }

    /// <summary>
    /// 斜率 S (shelf bands)
    /// </summary>
    public class lmNudSValue : lmNud {
        public lmNudSValue()
            : base(lmEQData.GetInstance().SValues, 2) {
        }
    }
}
