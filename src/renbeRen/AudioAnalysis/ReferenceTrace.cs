/*
 * Holds a spectrum set and a transfer set of reference-trace groups, one group per entry of
 * all_group in each set. The show flag, current group and group lookups are each routed to one set
 * or the other by rtaMode. Only the two group arrays reach disk. LoadTraceFromFile reads them with
 * BinaryFormatter, lets TraceSerializationBinder limit which types may appear, then rebuilds each
 * group's lock. SaveTraceToFile overwrites the file. Because BinaryFormatter runs neither
 * constructors nor field initializers, every NonSerialized field, including rtaMode, the show
 * flags and the current groups, holds its type's default value after loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using norviNo;

namespace renbeRen.AudioAnalysis
{
    [Serializable]
    public class ReferenceTrace : RefTraceBase
    {
        /// <summary>
        /// Appended directly to lmDirectory.configDir in RefTraceFileName, with no separator added.
        /// </summary>
        private static readonly string TraceFileName = "trace.dat";

        public SpectrumGroupTrace[] spGroups;
        public TransferGroupTrace[] tfGroups;

        [NonSerialized]
        public bool _isShowSpectrum = false;
        [NonSerialized]
        public bool _isShowTransfer = false;
        /// <summary>
        /// Each mode keeps its own flag, so switching rtaMode changes which flag this reads and
        /// writes. Neither flag is saved, so both are false after a load.
        /// </summary>
        public bool isShowRefTrace
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return _isShowSpectrum;
                }
                return _isShowTransfer;
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    _isShowSpectrum = value;
                }
                else
                {
                    _isShowTransfer = value;
                }
            }
        }

        /// <summary>
        /// One current group per mode, used by CurrGroup and the GetCurr methods. After
        /// deserialization these hold default(RefTraceGroupNum) instead of GroupA.
        /// </summary>
        [NonSerialized]
        public RefTraceGroupNum currSpGroup = RefTraceGroupNum.GroupA;
        [NonSerialized]
        public RefTraceGroupNum currTfGroup = RefTraceGroupNum.GroupA;

        /// <summary>
        /// Returns the spectrum group for Spectrum mode and the transfer group for every other
        /// mode, typed as the common base.
        /// </summary>
        public TraceGroupBase GetGroup(RefTraceGroupNum gn)
        {
            if (rtaMode == RTAMode.Spectrum)
            {
                return GetSpectrumGroup(gn);
            }
            return GetTransferGroup(gn);
        }

        public RefTraceGroupNum CurrGroup
        {
            get
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    return currSpGroup;
                }
                return currTfGroup;
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    currSpGroup = value;
                }
                else
                {
                    currTfGroup = value;
                }
            }
        }

        public TraceGroupBase GetCurrGroup()
        {
            if (rtaMode == RTAMode.Spectrum)
            {
                return GetCurrSpectrumGroup();
            }
            return GetCurrTransferGroup();
        }

        /// <summary>
        /// Every mode-dependent member reads this field. Spectrum selects the spectrum set, and any
        /// other value selects the transfer set.
        /// </summary>
        [NonSerialized]
        public RTAMode rtaMode;

        /// <summary>
        /// Both arrays get one group per entry of all_group, at the same position, so each holds
        /// five groups.
        /// </summary>
        public ReferenceTrace()
        {
            spGroups = new SpectrumGroupTrace[all_group.Length];
            for (int i = 0; i < spGroups.Length; ++i)
            {
                spGroups[i] = new SpectrumGroupTrace(all_group[i]);
            }
            tfGroups = new TransferGroupTrace[all_group.Length];
            for (int i = 0; i < tfGroups.Length; ++i)
            {
                tfGroups[i] = new TransferGroupTrace(all_group[i]);
            }
        }

        /// <summary>
        /// Indexes by the enum's integer value. This only finds the matching group when each enum
        /// value equals its position in all_group. A value outside 0..4 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public SpectrumGroupTrace GetSpectrumGroup(RefTraceGroupNum gn)
        {
            return spGroups[(int)gn];
        }

        public SpectrumGroupTrace GetCurrSpectrumGroup()
        {
            return GetSpectrumGroup(currSpGroup);
        }

        public TransferGroupTrace GetTransferGroup(RefTraceGroupNum gn)
        {
            return tfGroups[(int)gn];
        }

        public TransferGroupTrace GetCurrTransferGroup()
        {
            return GetTransferGroup(currTfGroup);
        }

        /// <summary>
        /// Plain string concatenation, so configDir must already end with a path separator for the
        /// file to land inside that directory.
        /// </summary>
        public static string RefTraceFileName
        {
            get { return lmDirectory.configDir + TraceFileName; }
        }

        /// <summary>
        /// Returns null when the file is missing or when reading fails for any reason. The
        /// exception text goes only to the console, so callers must handle null, for instance by
        /// building a new ReferenceTrace.
        /// </summary>
        public static ReferenceTrace LoadTraceFromFile()
        {
            if (File.Exists(RefTraceFileName))
            {
                try
                {
                    using (FileStream fs = new FileStream(RefTraceFileName, FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Binder = new TraceSerializationBinder();
                        // The binder rejects any type it does not allow, so a file naming such a
                        // type ends here with a SerializationException and a null result.
                        ReferenceTrace rt = (ReferenceTrace)bf.Deserialize(fs);
                        fs.Close();

                        // Must run before the trace is used: data_lock is NonSerialized and comes
                        // back null, and the Draw and Clear methods would then throw on
                        // lock(null).
                        rt.Deserialize();

                        return rt;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Gives every spectrum and transfer group a fresh lock object, replacing the null left by
        /// deserialization.
        /// </summary>
        private void Deserialize()
        {
            foreach (RefTraceGroupNum gn in all_group)
            {
                GetSpectrumGroup(gn).data_lock = new object();
                GetTransferGroup(gn).data_lock = new object();
            }
        }

        /// <summary>
        /// Serializes the whole trace with its spectrum and transfer groups. No binder is set
        /// because a binder only affects reading.
        /// </summary>
        public static void SaveTraceToFile(ReferenceTrace rt)
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure partway through can
                // leave an incomplete file that a later load rejects and turns into null.
                using (FileStream fs = new FileStream(RefTraceFileName, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, rt);
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Failure is reported to the console and also in a modal error box whose texts
                // come from the localized string table. This runs on the calling thread.
                System.Windows.Forms.MessageBox.Show(e.Message + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["FailedSaveFile"],
                    renleTec.lmResource.GetInstance()._strDict["Error"], System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// 仅允许参考曲线文件中出现的类型
    /// </summary>
    sealed class TraceSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Called by BinaryFormatter for each type named in the stream. It either returns a
        /// resolved, allowed type or throws, which aborts the whole load.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // With false passed, a name that cannot be resolved gives null instead of an
            // exception, and the check below turns that null into a SerializationException as
            // well.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Unexpected type in trace file: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// Allows a type by recursing into arrays and generic arguments. Example: List&lt;int&gt;
        /// passes because int is primitive and the definition is List&lt;&gt;.
        /// Dictionary&lt;string,int&gt; fails because its definition is neither List&lt;&gt; nor
        /// from this assembly.
        /// </summary>
        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by their element type, so int[][] reduces to int.
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!IsAllowed(arg))
                    {
                        return false;
                    }
                }
                // Even with allowed arguments, a generic is accepted only as List<> or as a type
                // defined in this assembly.
                return type.GetGenericTypeDefinition() == typeof(List<>)
                    || type.Assembly == typeof(ReferenceTrace).Assembly;
            }
            // Non-generic types pass when they are primitives, enums, the listed value types, or
            // types from this assembly or from the assembly that defines System.Drawing.Point.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan)
                || type.Assembly == typeof(ReferenceTrace).Assembly
                || type.Assembly == typeof(Point).Assembly;
        }
    }
}
