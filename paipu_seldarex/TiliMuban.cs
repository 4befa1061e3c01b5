/*
 * Keeps named templates as .tili files in a folder under the application base directory. List
 * reads the names from that folder, and Load and Save pass a TiliAndStyle through Obj2Byt to and
 * from the file bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 族谱体例模板，按名字保存在程序目录的muban\tili下
    /// </summary>
    class TiliMuban
    {
        public static string Mulu
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "muban", "tili"); }
        }
        public static List<string> List()
        {
            // A missing folder gives an empty list, not an exception.
            if (!Directory.Exists(Mulu)) return new List<string>();
            // Names are file names without the extension, sorted with the default string comparer.
            return Directory.GetFiles(Mulu, "*.tili").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n).ToList();
        }
        public static TiliAndStyle Load(string name)
        {
            return (TiliAndStyle)Obj2Byt.BytesToObject(File.ReadAllBytes(Path.Combine(Mulu, name + ".tili")));
        }
        public static void Save(string name, TiliAndStyle tiliandstyle)
        {
            // Creates the folder on first save and does nothing if it already exists.
            Directory.CreateDirectory(Mulu);
            File.WriteAllBytes(Path.Combine(Mulu, name + ".tili"), Obj2Byt.ObjectToBytes(tiliandstyle));
        }
    }
}
