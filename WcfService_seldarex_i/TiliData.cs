/*
 * Holds layout settings: each SetupBase property creates a default on its first read, and Tilids
 * lazily creates a style object chosen by Tili.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class TiliData
    {
        private SetupBase xingshi;
        private SetupBase qianzhi;
        private SetupBase nver;
        private TiliEnum tili;
        private SetupBase rupushishu;
        private ItiliDs tilids;

        public string Suoming { get { return suoming; } set { suoming = value; } }
        private string suoming = string.Empty;

        public SetupBase Xingshi
        {
            // An unset Xingshi becomes a new SetupBase with the same label and value 0 as the
            // first SetupXingshi entry, but as a separate object, so compare by value. Qianzhi,
            // Nver and Rupushishu follow this pattern with their own lists.
            get { if(xingshi==null) { SetupBase sb = new SetupBase(); sb.text = "保持单名"; sb.value = 0; xingshi = sb; }return xingshi; }
            set { xingshi = value; }
        }

        public SetupBase Qianzhi
        {
            get { if (qianzhi == null) { SetupBase sb = new SetupBase(); sb.text = "只填写迁址信息"; sb.value = 0; qianzhi = sb; }return qianzhi;}
            set { qianzhi = value; }
        }

        public SetupBase Nver
        {
            get { if (nver == null) { SetupBase sb = new SetupBase(); sb.text = "合并到父亲简介"; sb.value = 0; nver = sb; }return nver;}
            set { nver = value; }
        }
        public TiliEnum Tili
        {
            get{ return tili; }
            set 
            {
                // Assigning the current value returns early; any other value just replaces the
                // field and does not rebuild Tilids.
                if (tili == value) return;
                tili = value; 
            }
        }
        
        public SetupBase Rupushishu
        {
            get { if (rupushishu == null) { SetupBase sb = new SetupBase(); sb.text = "所有世系"; sb.value = 0; rupushishu = sb; }return rupushishu;}
            set { rupushishu = value; }
        }

        public ItiliDs Tilids
        {
            // On the first read, the object type follows Tili at that moment and is then cached,
            // so set Tili before reading Tilids. A Tili outside the five cases leaves it null, and
            // the switch runs again on the next read.
            get{if(tilids==null){ItiliDs iTilids=null;switch(Tili) { case TiliEnum.递归式: iTilids=new tiliDs_digui();break;case TiliEnum.欧式:iTilids = new tiliDs_oushi(); break; case TiliEnum.苏式: iTilids = new tiliDs_shushi(); break; case TiliEnum.并列式: iTilids = new tiliDs_binglie(); break; case TiliEnum.混合式: iTilids = new tiliDs_hunhe(); break; default: iTilids = null; break;}tilids = iTilids;}return tilids;}
            set { tilids = value; }
        }
    }
}
