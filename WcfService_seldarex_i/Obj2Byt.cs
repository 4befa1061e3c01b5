/*
 * Turns objects into bytes and back with BinaryFormatter, and copies data between streams and
 * files.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WcfService_seldarex_i
{
    public class Obj2Byt
    {
        public static byte[] ObjectToBytes(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Every type in obj's graph must be marked serializable, or Serialize throws.
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }
        public static object BytesToObject(byte[] bts)
        {
            using (MemoryStream ms = new MemoryStream(bts))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
        public static void StreamToFile(Stream stream, string fileName)
        {
            // Rewinding needs a seekable stream and writes the whole stream, whatever its current
            // position.
            stream.Seek(0, SeekOrigin.Begin);
            // FileMode.Create overwrites an existing file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                stream.CopyTo(fs);
            }
        }
        public static Stream FileToStream(string fileName)
        {
            // Reads the entire file into memory; the returned stream starts at position 0, and the
            // caller owns it.
            return new MemoryStream(File.ReadAllBytes(fileName));
        }
    }
}
