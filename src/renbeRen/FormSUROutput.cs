/*
 * Reuses the output form, passing the base constructor the given panel and
 * lmModules.GetInstance().surOutput.
 */
using renleTec;
using renbeRen.solvaTor;

namespace renbeRen
{
    public partial class FormSUROutput : FormOutput
    {
        public FormSUROutput(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().surOutput)
        {
        }
    }
}
