/*
 * Deserializes JSON into T with JavaScriptSerializer and raises its length limit to
 * Int32.MaxValue, so large payloads are not rejected by the default cap.
 */
using System;
using System.Web.Script.Serialization;

namespace WcfService_seldarex_i
{
    public class JsonHelper
    {
        public static T JsonDeserialize<T>(string json)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            jss.MaxJsonLength = Int32.MaxValue;
            return jss.Deserialize<T>(json);
        }
    }
}
