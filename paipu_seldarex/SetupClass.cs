/*
 * Holds two close-behaviour flags, both true by default, stored as XML through XmlUtil in
 * setup.xml beside the program.
 */
using System;
using System.IO;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 程序设置，保存在程序目录的setup.xml
    /// </summary>
    [Serializable]
    public class SetupClass
    {
        private bool isclose = true;
        /// <summary>
        /// 关闭主窗口时是否退出程序，否则隐藏到托盘
        /// </summary>
        public bool Isclose { get { return isclose; } set { isclose = value; } }
        private bool closeTishi = true;
        /// <summary>
        /// 关闭主窗口时是否提示
        /// </summary>
        public bool CloseTishi { get { return closeTishi; } set { closeTishi = value; } }

        public static string SetupPath = AppDomain.CurrentDomain.BaseDirectory + "setup.xml";
        public static SetupClass GetSetup
        {
            get
            {
                // GetSetup reads the file again on every access; a missing file or a null
                // deserialization result gives a fresh instance with both flags true.
                if (!File.Exists(SetupPath)) return new SetupClass();
                return (SetupClass)XmlUtil.Deserialize(typeof(SetupClass), File.ReadAllText(SetupPath)) ?? new SetupClass();
            }
        }
        public static void SaveSetup(SetupClass sc)
        {
            // Overwrites the whole file with the serialized settings.
            File.WriteAllText(SetupPath, XmlUtil.Serializer(sc));
        }
    }
}
