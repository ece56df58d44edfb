/*
 * A control made of a ChkBox toggle, lettered A to E by group, and TraceGroupBase.GroupSize
 * RdoSignal slots. It raises GroupShowChangedHandler when the toggle changes and
 * GroupCurrIndexChangedHandler when a slot becomes checked or is activated, passing the group and
 * the slot index. UpdateGroupTraceUI loads a TraceGroupBase's show flag, slot validity and current
 * index; afterwards UpdateCurrTrace refreshes only the checked slot. isActive is exclusive among
 * sibling TraceGroup controls in the same parent, and every colour comes from
 * RefTraceBase.trace_color indexed by the group.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using renbeRen.Properties;
using renbeRen.solvaTor.Controls;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A group of reference traces: a show toggle and its four slots; a slot holding a trace shows a dot
    /// in the group's colour.
    /// </summary>
    public class TraceGroup : UserControl
    {
        private static Pen slotPen = new Pen(Color.Gray);
        private static Pen checkedPen = new Pen(Color.FromArgb(65, 157, 212), 3f);
        private static Brush normalBrush = new SolidBrush(Color.FromArgb(225, 225, 225));

        private ChkBox chkShow;
        private RdoSignal[] slots;
        private ToolTip toolTip;
        /// <summary>
        /// Kept from the last UpdateGroupTraceUI call so UpdateCurrTrace can rebuild a slot's
        /// tooltip; it is null until then.
        /// </summary>
        private TraceGroupBase traceGroup;

        public EventHandler GroupShowChangedHandler;
        public EventHandler GroupCurrIndexChangedHandler;

        public TraceGroup()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            toolTip = new ToolTip();

            chkShow = new ChkBox();
            chkShow.CornerRadius = 5;
            chkShow.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            chkShow.Location = new Point(3, 3);
            chkShow.Size = new Size(30, 30);
            chkShow.CheckedChanged += chkShow_CheckedChanged;
            Controls.Add(chkShow);

            // Slots sit 28 px apart starting at x = 38, so slot i is at 38 + 28i; the fourth slot
            // (i = 3) is at 122, to the right of the 30 px toggle.
            slots = new RdoSignal[TraceGroupBase.GroupSize];
            for (int i = 0; i < slots.Length; i++)
            {
                RdoSignal slot = new RdoSignal();
                slot.CornerRadius = 3;
                slot.Location = new Point(38 + i * 28, 6);
                slot.Size = new Size(24, 24);
                slot.signal_checked = Resources.signal_checked;
                slot.signal_unchecked = Resources.signal_unchecked;
                slot.nosignal_checked = Resources.nosignal_checked;
                slot.nosignal_unchecked = Resources.nosignal_unchecked;
                slot.Paint += slot_Paint;
                slot.CheckedChanged += slot_CheckedChanged;
                slot.Actived += slot_Actived;
                slots[i] = slot;
                Controls.Add(slot);
            }

            // Set through the property so the toggle gets its letter and images. The initial state
            // is group A with slot 0 checked.
            group = RefTraceGroupNum.GroupA;
            slots[0].UpdateCheck(true);
        }

        private RefTraceGroupNum _group;
        public RefTraceGroupNum group
        {
            get { return _group; }
            set
            {
                _group = value;
                // The letter is the enum value added to 'A', so GroupC (2) gives 'C'; this depends
                // on the group values being 0 to 4 with no gaps.
                chkShow.Text = ((char)('A' + (int)value)).ToString();
                switch (value)
                {
                    case RefTraceGroupNum.GroupA: chkShow.checkedBack = Resources.group_a_checked; chkShow.uncheckedBack = Resources.group_a_unchecked; break;
                    case RefTraceGroupNum.GroupB: chkShow.checkedBack = Resources.group_b_checked; chkShow.uncheckedBack = Resources.group_b_unchecked; break;
                    case RefTraceGroupNum.GroupC: chkShow.checkedBack = Resources.group_c_checked; chkShow.uncheckedBack = Resources.group_c_unchecked; break;
                    case RefTraceGroupNum.GroupD: chkShow.checkedBack = Resources.group_d_checked; chkShow.uncheckedBack = Resources.group_d_unchecked; break;
                    case RefTraceGroupNum.GroupE: chkShow.checkedBack = Resources.group_e_checked; chkShow.uncheckedBack = Resources.group_e_unchecked; break;
                }
                Invalidate(true);
            }
        }

        private Color groupColor
        {
            // The colour table is indexed by the group's value, and alpha is forced to 255 so the
            // dot and bar are opaque whatever the table's alpha.
            get { return Color.FromArgb(255, RefTraceBase.trace_color[(int)_group]); }
        }

        private bool _isActive;
        /// <summary>
        /// The group capture and delete work on; setting it clears the other groups of the parent.
        /// </summary>
        public bool isActive
        {
            get { return _isActive; }
            set
            {
                // Only siblings under the same Parent are searched. Their private field is cleared
                // directly rather than through the property, so no sibling starts its own scan.
                // Setting false, or having no parent, affects only this control.
                if (value && Parent != null)
                {
                    foreach (Control control in Parent.Controls)
                    {
                        TraceGroup other = control as TraceGroup;
                        if (other != null && other != this)
                        {
                            other._isActive = false;
                            other.Invalidate();
                        }
                    }
                }
                _isActive = value;
                Invalidate();
            }
        }

        public bool isShowGroup
        {
            get { return chkShow.Checked; }
            set { chkShow.UpdateCheck(value); }
        }

        /// <summary>
        /// Shows the group's state: shown or not, which slots hold a trace, the current slot.
        /// </summary>
        public void UpdateGroupTraceUI(TraceGroupBase g)
        {
            traceGroup = g;
            // Loading a group's state always leaves this control inactive; a caller that wants it
            // current must set isActive afterwards.
            isActive = false;
            isShowGroup = g.isShow;
            for (int i = 0; i < slots.Length; i++)
            {
                // Slot i shows a filled dot when trace i is valid and is checked only when i
                // equals the group's currIndex; its tooltip is that trace's ToString.
                slots[i].isSignal = g.GetTrace(i).isValid;
                slots[i].UpdateCheck(i == g.currIndex);
                toolTip.SetToolTip(slots[i], g.GetTrace(i).ToString());
            }
        }

        /// <summary>
        /// The current slot now holds a trace (after a capture) or not (after a delete).
        /// </summary>
        public void UpdateCurrTrace(bool valid)
        {
            for (int i = 0; i < slots.Length; i++)
            {
                // Every checked slot is updated; if UpdateGroupTraceUI has not yet run, only the
                // dot changes and the tooltip stays as it was.
                if (slots[i].isChecked)
                {
                    slots[i].isSignal = valid;
                    if (traceGroup != null)
                        toolTip.SetToolTip(slots[i], traceGroup.GetTrace(i).ToString());
                }
            }
        }

        private void chkShow_CheckedChanged(object sender, EventArgs e)
        {
            if (GroupShowChangedHandler != null)
                GroupShowChangedHandler(this, new ShowChangedEventArgs(_group, chkShow.Checked));
        }

        private void slot_CheckedChanged(object sender, EventArgs e)
        {
            RdoSignal slot = sender as RdoSignal;
            // Only the change to checked reports, so the slot losing its check raises nothing;
            // Actived events go straight to slot_Actived without this filter.
            if (slot.Checked)
                slot_Actived(slot, e);
        }

        private void slot_Actived(object sender, EventArgs e)
        {
            // The index is the sender's position in slots, and is -1 if the sender is not one of
            // them.
            int index = Array.IndexOf(slots, sender as RdoSignal);
            if (GroupCurrIndexChangedHandler != null)
                GroupCurrIndexChangedHandler(this, new GroupCurrIndexChangedEventArgs(_group, index));
        }

        // drawn under the slot's images: back, border, and the dot of the group's colour
        private void slot_Paint(object sender, PaintEventArgs e)
        {
            RdoSignal slot = sender as RdoSignal;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The rectangle is one pixel smaller than the slot so its right and bottom border stay
            // inside the control; the 3 px checked border is drawn one pixel further in.
            Rectangle rect = new Rectangle(0, 0, slot.Width - 1, slot.Height - 1);
            g.FillRectangle(slot.isChecked ? Brushes.White : normalBrush, rect);
            if (slot.isChecked)
                g.DrawRectangle(checkedPen, 1, 1, rect.Width - 2, rect.Height - 2);
            else
                g.DrawRectangle(slotPen, rect);

            // A 10x10 dot centred in the slot; for a 24x24 slot rect.Width is 23, so the dot
            // starts at 23 / 2 - 5 = 6 on each axis.
            Rectangle dot = new Rectangle(rect.Width / 2 - 5, rect.Height / 2 - 5, 10, 10);
            // A disabled control draws the dot grey; a slot holding a trace gets a filled dot, an
            // empty slot a ring.
            using (Pen pen = new Pen(Enabled ? groupColor : Color.Gray, 2f))
            {
                if (slot.isSignal)
                    using (Brush brush = new SolidBrush(pen.Color))
                        g.FillEllipse(brush, dot);
                else
                    g.DrawEllipse(pen, dot);
            }
        }

        // a bar of the group's colour under the toggle, a border around the current group
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Enabled ? groupColor : Color.Gray;
            // A 3 px strip along the bottom edge, 30 px wide from x = 3, which lines up under the
            // toggle.
            using (Brush brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, 3, Height - 3, 30, 3);
            if (_isActive)
                using (Pen pen = new Pen(color, 2f))
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
        }
    }
}
