/*
 * Keeps three pairs of sliders (music, microphone, effect) in step with the start and limit
 * volumes stored on the shared system module. Odd-numbered sliders hold start levels and
 * even-numbered ones hold limits. A limit change caps the matching start slider, any bound
 * external slider and the stored limit, while a start value above the current limit snaps its
 * slider back to that limit. InitUIFromData loads the stored values with handlers detached, and
 * BindingVolumes can be called at any time to add the external sliders that later limit changes
 * also cap.
 */
using System;
using System.Windows.Forms;

using renleTec;
using renbeRen.solvaTor.Controls;
using lmEQ;

namespace renbeRen.solvaTor
{
    public partial class lmVolMgt : UserControl
    {
        lmEQData EQData = lmEQData.GetInstance();

        /// <summary>
        /// Optional external volume sliders set by BindingVolumes; while they are null, limit
        /// changes skip them.
        /// </summary>
        private lmSliderSysVolume _musicVolume;
        private lmSliderSysVolume _micVolume;
        private lmSliderSysVolume _effectVolume;

        /// <summary>
        /// Shared system module taken from the modules singleton; it holds the start and limit
        /// volumes this control reads and writes.
        /// </summary>
        lmSystemModule system = lmModules.GetInstance().system;
        public lmVolMgt()
        {
            InitializeComponent();
            // Handlers attach only after InitializeComponent, so the designer's initial zero
            // values never reach the system module.
            RegisterEvent();
        }

        private void lmVolMgt_Load(object sender, EventArgs e)
        {
            // Music and microphone sliders share one maximum and the effect pair gets a smaller
            // one; these ranges are applied on Load, not in the constructor.
            lmSliderVol1.lmHSlider.Maximum = lmSystemModule.MUSIC_MAX_VOLUME;
            lmSliderVol2.lmHSlider.Maximum = lmSystemModule.MUSIC_MAX_VOLUME;
            lmSliderVol3.lmHSlider.Maximum = lmSystemModule.MIC_MAX_VOLUME;
            lmSliderVol4.lmHSlider.Maximum = lmSystemModule.MIC_MAX_VOLUME;
            lmSliderVol5.lmHSlider.Maximum = lmSystemModule.EFFECT_MAX_VOLUME;
            lmSliderVol6.lmHSlider.Maximum = lmSystemModule.EFFECT_MAX_VOLUME;
        }

        public void BindingVolumes(lmSliderSysVolume music, lmSliderSysVolume mic, lmSliderSysVolume effect)
        {
            this._musicVolume = music;
            this._micVolume = mic;
            this._effectVolume = effect;
        }

        #region 音量调整
        public void RegisterEvent()
        {
            // Pairing is 1/2 music, 3/4 microphone and 5/6 effect, with odd sliders as starts and
            // even sliders as limits.
            lmSliderVol1.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol4.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
            lmSliderVol5.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol6.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
        }

        /// <summary>
        /// Fresh delegates still detach the handlers because delegate equality compares target and
        /// method; InitUIFromData relies on this to set values without writing them back.
        /// </summary>
        public void RemoveEvnet()
        {
            lmSliderVol1.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol2.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
            lmSliderVol3.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol4.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
            lmSliderVol5.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            lmSliderVol6.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
        }

        public void StartVolumeValueChanged(object sender, EventArgs e)
        {
            lmHSlider obj = sender as lmHSlider;
            // Only the three start sliders are wired to this handler; any other sender matches no
            // branch and nothing is stored.
            short startValue = (short)obj.Value;

            if (sender.Equals(lmSliderVol1.lmHSlider))
            {
                // Example: with a music limit of 60, moving the slider to 70 resets it to 60 and
                // leaves musicStartVolume untouched in this call, while a value of 60 or less is
                // stored.
                if (startValue > system.musicMaxVolume)
                {
                    lmSliderVol1.Value = system.musicMaxVolume;
                }
                else system.musicStartVolume = startValue;
            }
            else if (sender.Equals(lmSliderVol3.lmHSlider))
            {
                if (startValue > system.micMaxVolume)
                {
                    lmSliderVol3.Value = system.micMaxVolume;
                }
                else system.micStartVolume = startValue;
            }
            else if (sender.Equals(lmSliderVol5.lmHSlider))
            {
                if (startValue > system.effectMaxVolume)
                {
                    lmSliderVol5.Value = system.effectMaxVolume;
                }
                else system.effectStartVolume = startValue;
            }
        }

        public void MaxVolumeValueChanged(object sender, EventArgs e)
        {
            lmHSlider obj = sender as lmHSlider;
            short maxValue = (short)obj.Value;

            // A new limit goes three ways: to the start slider's UpperLimit, to the external
            // slider if one is bound, and to the stored limit.
            if (sender.Equals(lmSliderVol2.lmHSlider))
            {
                lmSliderVol1.UpperLimit = maxValue;
                if (_musicVolume != null) _musicVolume.UpperLimit = maxValue;
                system.musicMaxVolume = maxValue;
            }
            else if (sender.Equals(lmSliderVol4.lmHSlider))
            {
                lmSliderVol3.UpperLimit = maxValue;
                if (_micVolume != null) _micVolume.UpperLimit = maxValue;
                system.micMaxVolume = maxValue;
            }
            else if (sender.Equals(lmSliderVol6.lmHSlider))
            {
                lmSliderVol5.UpperLimit = maxValue;
                if (_effectVolume != null) _effectVolume.UpperLimit = maxValue;
                system.effectMaxVolume = maxValue;
            }

        }

        public void InitUIFromData()
        {
            // Handlers are detached so that loading values neither writes them back nor clamps
            // them against stale limits.
            RemoveEvnet();
            // Limits and UpperLimits are set before the start values, so each start value meets
            // its own stored limit rather than the previous one.
            lmSliderVol2.Value = system.musicMaxVolume;
            lmSliderVol4.Value = system.micMaxVolume;
            lmSliderVol6.Value = system.effectMaxVolume;
            lmSliderVol1.UpperLimit = system.musicMaxVolume;
            lmSliderVol3.UpperLimit = system.micMaxVolume;
            lmSliderVol5.UpperLimit = system.effectMaxVolume;
            lmSliderVol1.Value = system.musicStartVolume;
            lmSliderVol3.Value = system.micStartVolume;
            lmSliderVol5.Value = system.effectStartVolume;
            RegisterEvent();
        }
        #endregion
    }
}
