/*
 * Wraps XmlSerializer to convert objects to and from XML text or streams.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Xml.Serialization;

namespace WcfService_seldarex_i
{
    public class XmlUtil
    {
        //xml文档反序列化返回实体对象
        public static object Deserialize(Type type, string xml)
        {
            // Any failure, including malformed XML or a type the serializer cannot handle, returns
            // null instead of throwing, so callers must check for null.
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch (Exception)
            {

                return null;
            }
        }

        //xml文档反序列化返回实体对象
        public static object Deserialize(Type type, Stream stream)
        {
            // Unlike the string overload, this one lets exceptions reach the caller, and it leaves
            // the stream open.
            XmlSerializer xmldes = new XmlSerializer(type);
            return xmldes.Deserialize(stream);
        }

        //序列化对象返回xml字符串
        public static string Serializer(object obj)
        {
            // A null obj throws at GetType before anything is written.
            MemoryStream mems = new MemoryStream();
            //使用UTF-8编码。
            XmlSerializer mySerializer = new XmlSerializer(obj.GetType());

            try
            {
                mySerializer.Serialize(mems, obj);
            }
            catch (System.InvalidOperationException)
            {
                throw;
            }
            // Rewinding is required; otherwise the reader starts at the end of the stream and
            // returns an empty string.
            mems.Position = 0;
            StreamReader sReader = new StreamReader(mems);

            String xmlString = sReader.ReadToEnd();

            sReader.Dispose();
            mems.Dispose();
            return xmlString;
        }



        public static string cleanString(string newStr)
        {
            return newStr.Replace('\r', '\0').Replace('\n', '\0');
        }

    }
}
