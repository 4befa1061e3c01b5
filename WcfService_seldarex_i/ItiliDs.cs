/*
 * Holds the layout settings for each TiliEnum style. Each setting is a SetupBase that pairs a
 * display text with a numeric value, and it is created on first read when its field is null.
 * Getters therefore never return null, and assigning null brings the default back on the next
 * read. tiliDs_shushi reuses every tiliDs_oushi setting and overrides only the virtual tilienum;
 * the other classes implement that member directly.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class tiliDs_digui: ItiliDs
    {
        public TiliEnum tilienum
        {
            get { return TiliEnum.递归式; }
        }
        /// <summary>
        /// Default when unset: text "8" with value 8.
        /// </summary>
        private SetupBase mulus;

        public SetupBase Mulus
        {
            get {
                // The default is built once and stored, so later reads get the same instance and
                // edits to it persist.
                if (mulus == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "8";
                    s.value = 8;
                    mulus = s;
                }
                return mulus;
            }
            set { mulus = value; }
        }
        /// <summary>
        /// Default value 1 with its matching text; tiliDs_binglie and tiliDs_hunhe use the same
        /// Shangyuan default.
        /// </summary>
        private SetupBase shangyuan;

        public SetupBase Shangyuan
        {
            get {
                if (shangyuan == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "只排直系上源";
                    s.value = 1;
                    shangyuan = s;
                }
                return shangyuan;
            }
            set { shangyuan = value; }
        }
    }
    [Serializable]
    public class tiliDs_oushi : ItiliDs
    {
        /// <summary>
        /// Declared virtual and overridden by tiliDs_shushi, so a tiliDs_oushi reference can still
        /// report 苏式.
        /// </summary>
        public virtual TiliEnum tilienum
        {
            get { return TiliEnum.欧式; }
        }
        /// <summary>
        /// Protected, so subclasses such as tiliDs_shushi share this field; the default has value
        /// 0.
        /// </summary>
        protected SetupBase geshi;

        public SetupBase Geshi
        {
            get {
                if (geshi == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "提式-世系衔接的名字在下";
                    s.value = 0;
                    geshi = s;
                }
                return geshi;
            }
            set { geshi = value; }
        }
        /// <summary>
        /// Default value 5, the same Banmian default that tiliDs_hunhe uses.
        /// </summary>
        protected SetupBase banmian;

        public SetupBase Banmian
        {
            get {
                if (banmian == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "五世一表";
                    s.value = 5;
                    banmian = s;
                }
                return banmian;
            }
            set { banmian = value; }
        }
    }
    [Serializable]
    public class tiliDs_shushi : tiliDs_oushi
    {

        /// <summary>
        /// Only the style changes here; Geshi and Banmian keep the tiliDs_oushi defaults.
        /// </summary>
        public override TiliEnum tilienum
        {
            get { return TiliEnum.苏式; }
        }
    }
    /// <summary>
    /// Carries only the Shangyuan setting, with the same default as tiliDs_digui.
    /// </summary>
    [Serializable]
    public class tiliDs_binglie : ItiliDs
    {
        public TiliEnum tilienum
        {
            get { return TiliEnum.并列式; }
        }
        private SetupBase shangyuan;

        public SetupBase Shangyuan
        {
            get {
                if (shangyuan == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "只排直系上源";
                    s.value = 1;
                    shangyuan = s;
                }
                return shangyuan;
            }
            set { shangyuan = value; }
        }
    }
    [Serializable]
    public class tiliDs_hunhe : ItiliDs
    {
        public TiliEnum tilienum
        {
            get { return TiliEnum.混合式; }
        }
        private SetupBase banmian;

        public SetupBase Banmian
        {
            get
            {
                if (banmian == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "五世一表";
                    s.value = 5;
                    banmian = s;
                }
                return banmian;
            }
            set { banmian = value; }
        }

        private SetupBase shangyuan;

        public SetupBase Shangyuan
        {
            get
            {
                if (shangyuan == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "只排直系上源";
                    s.value = 1;
                    shangyuan = s;
                }
                return shangyuan;
            }
            set { shangyuan = value; }
        }
        /// <summary>
        /// Default value 0, with the same text as the TiliEnum.递归式 member name.
        /// </summary>
        private SetupBase hunhegeshi;

        public SetupBase Hunhegeshi
        {
            get
            {
                if (hunhegeshi == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "递归式";
                    s.value = 0;
                    hunhegeshi = s;
                }
                return hunhegeshi;
            }
            set { hunhegeshi = value; }
        }
        /// <summary>
        /// Default value 0 when unset.
        /// </summary>
        private SetupBase mulusup;

        public SetupBase Mulusup
        {
            get
            {
                if (mulusup == null)
                {
                    SetupBase s = new SetupBase();
                    s.text = "无";
                    s.value = 0;
                    mulusup = s;
                }
                return mulusup;
            }
            set { mulusup = value; }
        }
    }
}
