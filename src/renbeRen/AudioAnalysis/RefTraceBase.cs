/*
 * Defines the five reference-trace groups and, for each group position, a half-transparent color
 * (alpha 128 of 255) with a pen and a solid brush built from it, all as static arrays shared by
 * every derived class. Index i of all_group, trace_color, trace_pen and trace_brush belong to the
 * same group.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace renbeRen.AudioAnalysis
{
    [Serializable]
    public class RefTraceBase
    {
        /// <summary>
        /// The order sets each group's array position: ReferenceTrace builds its group arrays in
        /// this order and later indexes them by the enum's integer value, so the two must agree.
        /// </summary>
        public static readonly RefTraceGroupNum[] all_group =
        {
            RefTraceGroupNum.GroupA,
            RefTraceGroupNum.GroupB,
            RefTraceGroupNum.GroupC,
            RefTraceGroupNum.GroupD,
            RefTraceGroupNum.GroupE
        };

        /// <summary>
        /// Equals the number of groups, 5 here.
        /// </summary>
        public static int TraceLength
        {
            get { return all_group.Length; }
        }

        //颜色
        public static System.Drawing.Color[] trace_color ={System.Drawing.Color.FromArgb(128, 255, 128, 0), 
                                                          System.Drawing.Color.FromArgb(128, 0, 128, 255),
                                                          System.Drawing.Color.FromArgb(128, 255, 0, 128),
                                                          System.Drawing.Color.FromArgb(128, 0, 170, 0),
                                                          System.Drawing.Color.FromArgb(128, 255, 0, 255),
                                                          };

        /// <summary>
        /// Static field initializers run in textual order, so trace_color must stay above this
        /// array and trace_brush; moved below them, the pens and brushes would read a null array
        /// during type initialization.
        /// </summary>
        public static System.Drawing.Pen[] trace_pen =
            {
                new Pen(trace_color[0]),
                new Pen(trace_color[1]),
                new Pen(trace_color[2]),
                new Pen(trace_color[3]),
                new Pen(trace_color[4])
            };

        public static System.Drawing.Brush[] trace_brush =
            {
                new SolidBrush(trace_color[0]),
                new SolidBrush(trace_color[1]),
                new SolidBrush(trace_color[2]),                
                new SolidBrush(trace_color[3]),                
                new SolidBrush(trace_color[4]),                
            };

        public RefTraceBase()
        {
        }
    }
}
