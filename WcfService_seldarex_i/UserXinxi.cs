/*
 * Holds a user's profile as eleven text properties, from Username and Xingming through Tel, Qq and
 * Mail, the Sheng, Shi, Xian and Dizhi parts, Heahimg and Sysriqi, so it can be serialized as one
 * unit.
 */
using System;
using System.Web;

namespace WcfService_seldarex_i
{
    /// <summary>
    /// [Serializable] lets binary or session serialization copy the private backing fields
    /// directly.
    /// </summary>
    [Serializable]
    public class UserXinxi
    {
        /// <summary>
        /// Every backing field starts as string.Empty, so a fresh instance returns empty strings
        /// rather than null. A getter returns null only after null is explicitly assigned.
        /// </summary>
        private string username = string.Empty;
        public string Username { get { return username; } set { username = value; } }

        private string xingming = string.Empty;//姓名
        public string Xingming { get { return xingming; } set { xingming = value; } }

        private string tel = string.Empty;
        public string Tel { get { return tel; } set { tel = value; } }

        private string qq = string.Empty;
        public string Qq { get { return qq; } set { qq = value; } }

        private string mail = string.Empty;
        public string Mail { get { return mail; } set { mail = value; } }

        private string sheng = string.Empty;
        public string Sheng { get { return sheng; } set { sheng = value; } }

        private string shi = string.Empty;
        public string Shi { get { return shi; } set { shi = value; } }

        private string xian = string.Empty;
        public string Xian { get { return xian; } set { xian = value; } }

        private string dizhi = string.Empty;
        public string Dizhi { get { return dizhi; } set { dizhi = value; } }

        private string heahimg = string.Empty;
        public string Heahimg { get { return heahimg; } set { heahimg = value; } }

        private string sysriqi = string.Empty;
        public string Sysriqi { get { return sysriqi; } set { sysriqi = value; } }
    }
}
