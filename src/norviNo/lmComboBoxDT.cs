using System.Collections.Generic;
using System.Windows.Forms;
using renleTec;

namespace norviNo
{
    /// <summary>
    /// Items of a list control: each shows a text and carries a value (SelectedValue).
    /// </summary>
    public class lmComboBoxDT
    {
        protected List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        protected void Add(string text, object value)
        {
            items.Add(new KeyValuePair<string, object>(text, value));
        }

        public void BindListControl(ListControl ctrl)
        {
            ctrl.DisplayMember = "Key";
            ctrl.ValueMember = "Value";
            ctrl.DataSource = items;
        }
    }

    /// <summary>
    /// High/low-pass filter modes, in lmFMode order (the value is the position).
    /// </summary>
    public class lmFModeDT : lmComboBoxDT
    {
        public lmFModeDT()
        {
            Add("Butterworth 12dB", lmFMode.Butterworth12dB);
            Add("Butterworth 24dB", lmFMode.Butterworth24dB);
            Add("Linkwitz-Riley 24dB", lmFMode.LinkwitzRiley24dB);
            Add("Variable 12dB", lmFMode.Variable12dB);
        }
    }

    // Lists the forms construct but never bind.
    public class hpfDT : lmComboBoxDT { }
    public class lpfDT : lmComboBoxDT { }
    public class lmFQValuesDT : lmComboBoxDT { }
    public class effectHPFDT : lmComboBoxDT { }
    public class effectLPFDT : lmComboBoxDT { }
    public class micfsDT : lmComboBoxDT { }
    public class noiseGateDT : lmComboBoxDT { }
    public class micHPFDT : lmComboBoxDT { }
    public class lmToneAdjustmentDT : lmComboBoxDT { }
}
