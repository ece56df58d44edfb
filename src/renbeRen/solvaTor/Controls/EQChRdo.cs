/*
 * Gives each EQ channel radio a channel kind and a checked image. Each subclass sets _chType in
 * its constructor and overrides CheckedImage, and all of them show btn_normal when unchecked.
 * Grouping comes from lmRdo, so the three kinds placed in one container are exclusive.
 */
using System;
using renbeRen.Properties;
using System.Drawing;

namespace renbeRen.solvaTor.Controls {
    /// <summary>
    /// EQ区域的左右、单声道切换Radio的基类
    /// </summary>
    class EQChRdo : lmRdo {

        protected EQChType Type {
            get { return _chType; }
            set { _chType = value; }
        }

        /// <summary>
        /// lmRdo's Init runs before any constructor body here, so during Init _chType holds this
        /// initializer value.
        /// </summary>
        protected EQChType _chType = EQChType.EQLeftRightCh;

        public EQChRdo()
            : base() {
            _chType = EQChType.EQLeftRightCh;
        }

        public override Image UnCheckedImage {
            get { return Resources.btn_normal; ; }
        }

        public override Image CheckedImage {
            get { return Resources.eq_ch_left_right_back; }
        }
    }

    /// <summary>
    /// 只控制左声道
    /// </summary>
    class EQLeftChRdo : EQChRdo {

        public EQLeftChRdo()
            : base() {
            // Runs after the EQChRdo constructor, so the left kind overwrites the value set there.
            _chType = EQChType.EQLeftCh;
        }

        public override Image CheckedImage {
            get { return Resources.eq_ch_left_back; }
        }
    }

    /// <summary>
    /// 只控制右声道
    /// </summary>
    class EQRightChRdo : EQChRdo {

        public EQRightChRdo()
            : base() {
            _chType = EQChType.EQRightCh;
        }

        public override Image CheckedImage {
            get { return Resources.eq_ch_right_back; }
        }
    }

    /// <summary>
    /// 控制左右声道
    /// </summary>
    class EQLeftRightChRdo : EQChRdo {

        /// <summary>
        /// Calls the base constructor implicitly, so the same value is set twice.
        /// </summary>
        public EQLeftRightChRdo() {
            _chType = EQChType.EQLeftRightCh;
        }

        public override Image CheckedImage {
            get { return Resources.eq_ch_left_right_back; }
        }
    }

}
