/*
 * Writes pushed file chunks into Mulu, each at its own offset, so earlier chunks may arrive in any
 * order. The chunk whose Zhuangtai.Ok is set must come after all the others, because it trims the
 * file, triggers an MD5 check against HashCode and then hands the file on. A hash mismatch deletes
 * the file and raises nothing. A match with Filezhuoyong Paipushuju raises OnPaipushuju with the
 * full path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 接收服务器推送的文件：按块写入，最后一块到达时校验哈希，再按文件作用转交
    /// </summary>
    class ReceiveSerFileChuli
    {
        public static readonly ReceiveSerFileChuli Rsfile = new ReceiveSerFileChuli();

        public delegate void jieshouFile(string path);
        /// <summary>
        /// 排谱数据包接收完毕
        /// </summary>
        public event jieshouFile OnPaipushuju;

        /// <summary>
        /// 接收目录，在程序目录的xiazai下
        /// </summary>
        public static string Mulu
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xiazai"); }
        }

        /// <summary>
        /// offset为该块在文件中的位置，count为bts中有效的字节数；Zhuangtai.Ok的一块为文件的最后一块
        /// </summary>
        public void Chuli(byte[] bts, int offset, int count, IchuandiFile icf)
        {
            ChuandiFile cf = icf as ChuandiFile;
            if (cf == null || string.IsNullOrEmpty(cf.Filename))
            {
                return;
            }
            // GetFileName keeps only the last path part, so a Filename that carries folders still
            // lands directly in Mulu.
            string path = Path.Combine(Mulu, Path.GetFileName(cf.Filename));
            // Serializes chunk writes from concurrent calls; the hash check below runs after the
            // lock is released.
            lock (this)
            {
                Directory.CreateDirectory(Mulu);
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    fs.Seek(offset, SeekOrigin.Begin);
                    fs.Write(bts, 0, count);
                    if (cf.Zhuangtai != null && cf.Zhuangtai.Ok)
                    {
                        // 最后一块即文件末尾，截去同名旧文件多余的部分
                        fs.SetLength(offset + count);
                    }
                }
            }
            if (cf.Zhuangtai == null || !cf.Zhuangtai.Ok)
            {
                return;
            }
            string hash;
            using (MD5 md5 = MD5.Create())
            {
                // Hex string with dashes removed, e.g. bytes 0A 1B give "0A-1B" and then "0A1B";
                // the comparison ignores case.
                hash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(path))).Replace("-", "");
            }
            if (!string.Equals(hash, cf.HashCode, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(path);
                return;
            }
            switch (cf.Filezhuoyong)
            {
                case FileZhuoyong.Paipushuju:
                    if (OnPaipushuju != null)
                    {
                        OnPaipushuju(path);
                    }
                    break;
            }
        }
    }
}
