/*
 * Fetches and posts HTTP content and returns response bodies as strings. GET requests go through
 * HttpWebRequest, with gzip decoding when the server answers compressed, or through WebClient.
 * POST methods send a UTF-8 body and read a UTF-8 reply, and one of them attaches a client
 * certificate from the local machine store. The request methods keep no state between calls, and
 * the Url and GetCode properties and the getTable field hold caller-set values.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace WcfService_seldarex_i
{
    class zhuaquweb
    {

        /// <summary>
        /// Any failure, from a bad URL to a network or HTTP error, is swallowed and yields an empty
        /// string, which callers cannot tell apart from an empty page. The Referer is set to the
        /// requested URL itself.
        /// </summary>
        private string AubOrgCnGetUrltoHtml(string Url, Encoding encode)
        {
            try
            {
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(Url);
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0; .NET CLR 1.1.4322; .NET CLR 2.0.50215; CrazyCoder.cn;www.aub.org.cn)";
                myReq.Referer = Url;
                StreamReader MyStreamReader = new StreamReader(((HttpWebResponse)myReq.GetResponse()).GetResponseStream(), encode);
                string MyString = MyStreamReader.ReadToEnd();
                MyStreamReader.Close();
                MyStreamReader.Dispose();
                return MyString;
            }
            catch (Exception )
            {
            }
            return "";
        }
        /// <summary>
        /// Always decodes as UTF-8 regardless of the page's declared charset. Exceptions from
        /// WebClient propagate to the caller.
        /// </summary>
        private string GetWebClient(string url)
        {
            using (WebClient MyWebClient = new WebClient())
            using (Stream myStream = MyWebClient.OpenRead(url))
            {
                StreamReader sr = new StreamReader(myStream, Encoding.GetEncoding("utf-8"));
                string strResult = sr.ReadToEnd();
                myStream.Close();
                return strResult;
            }
        }
        public string GetHtmlCode(string url)
        {
            string outs;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Timeout is in milliseconds, so 30000 allows 30 seconds.
            request.Timeout = 30000;
            request.Method = "GET";
            request.UserAgent = "Mozilla/4.0";
            HttpWebResponse response = null;
            // Requesting gzip means the body may arrive compressed, so the branch below checks
            // ContentEncoding to decide whether to wrap it in GZipStream.
            request.Headers.Add("Accept-Encoding", "gzip"); //Accept-Encoding: gzip
            try
            {
                // GetResponse throws WebException for non-success status codes and timeouts, and
                // it is rethrown to the caller.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception )
            {
                throw;
            }

            // ToLower makes a GZIP header in any letter case decompress. Any other encoding value
            // is read as plain text.
            if (response.ContentEncoding.ToLower() == "gzip")
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress))
                    {
                        using (StreamReader reader = new StreamReader(gzip, System.Text.Encoding.UTF8))
                        {
                            outs = reader.ReadToEnd();
                        }
                    }
                }
            }
            else
            {
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    //读取数据并加以转码，不然会出现乱码
                    using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                    {
                        outs = myStreamReader.ReadToEnd();
                    }
                }
            }

            return outs;
        }



        /// <summary>
        /// post方式发送json数据到指定URL
        /// </summary>
        /// <param name="url">发送的URL</param>
        /// <param name="JSONData">要发送的JSON数据</param>
        /// <returns>服务器返回结果</returns>
        public string PostHtlmCode(string url, string JSONData, string contentType = "text/xml")
        {
            // ContentLength must be the byte count of the UTF-8 encoding, not the string length; a
            // Chinese character, for example, takes three bytes.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(JSONData);//utf-8编码 json数据

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentLength = byteArray.Length;
            webRequest.ContentType = contentType;
            webRequest.Timeout = 90000;
            //设置头部不使用缓存
            webRequest.Headers.Set("Pragma", "no-cache");
            // The headers must be set before GetRequestStream, because they are sent once the
            // stream opens.
            using (Stream reqStream = webRequest.GetRequestStream())
                reqStream.Write(byteArray, 0, byteArray.Length);
            // The reply is decoded as UTF-8 whatever charset the server declares, and HTTP errors
            // throw WebException to the caller.
            Stream resStream = ((HttpWebResponse)webRequest.GetResponse()).GetResponseStream();
            Encoding encode = Encoding.UTF8;

            StreamReader sr = new StreamReader(resStream, encode);

            string result = sr.ReadToEnd();

            resStream.Dispose();
            sr.Dispose(); //关闭流


            return result;
        }

        /// <summary>
        /// 语音合成方法
        /// </summary>
        /// <param name="url">合成参数</param>
        /// <param name="JSONData">自定义参数</param>
        /// <returns></returns>
        public string PostHtlmSM(string url, string JSONData)
        {
            // The JSONData bytes are posted as form-encoded data to a fixed speech-synthesis
            // endpoint. The reply bytes are written to a fixed local file, and the method returns
            // an empty string.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(JSONData);
            //实例化webclient类对象
            string posturl = "http://tsn.baidu.com/text2audio";
            WebClient webclient = new WebClient();
            webclient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            byte[] postResult;
            postResult = webclient.UploadData(posturl, "POST", byteArray);

            File.WriteAllBytes(@"d:\temp\baidu.mp3", postResult);

            return "";
        }

        /// <summary>
        /// post方式带证书请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public string PostAtcert(string url, string Data)
        {
            // Every failure is caught, including a missing certificate, a network error or an HTTP
            // error. It comes back as text holding the sent data and the exception, so callers
            // receive errors as ordinary strings.
            try
            {
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(Data);//utf-8编码

                System.Security.Cryptography.X509Certificates.X509Store store =
    new System.Security.Cryptography.X509Certificates.X509Store(
        System.Security.Cryptography.X509Certificates.StoreName.My,
        System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);

                // OpenExistingOnly makes Open throw if the store does not exist, instead of
                // creating it.
                store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);

                // FindBySubjectName matches subject names that contain the given text, and the
                // first match is used. With validOnly false, certificates are not checked for
                // validity, and an empty result throws at the [0] index.
                var cert = store.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindBySubjectName, "bravelor", false)[0];


                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.ClientCertificates.Add(cert);
                webRequest.Method = "POST";
                webRequest.ContentLength = byteArray.Length;
                webRequest.ContentType = "text/xml";
                webRequest.Timeout = 90000;
                //设置头部不使用缓存
                webRequest.Headers.Set("Pragma", "no-cache");
                using (Stream reqStream = webRequest.GetRequestStream())
                    reqStream.Write(byteArray, 0, byteArray.Length);
                Stream resStream = ((HttpWebResponse)webRequest.GetResponse()).GetResponseStream();
                Encoding encode = Encoding.UTF8;

                StreamReader sr = new StreamReader(resStream, encode);

                string result = sr.ReadToEnd();

                resStream.Dispose();
                sr.Dispose(); //关闭流


                return result;
            }
            catch (Exception e)
            {
                return "要发送的数据为：" + Data + "出错提示：" + e.ToString();
            }
        }

        /// <summary>
        /// Accepts a server certificate only when SslPolicyErrors is None, and its signature
        /// matches RemoteCertificateValidationCallback.
        /// </summary>
        private static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            if (errors == System.Net.Security.SslPolicyErrors.None)
                return true;
            return false;
        }


        private string getCode = string.Empty;

        public string GetCode
        {
            get { return getCode; }
            set { getCode = value; }
        }
        private string url = string.Empty;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public string getTable = string.Empty;
        /// <summary>
        /// Only stores the URL; no request is made until a request method is called with its own
        /// url argument.
        /// </summary>
        public zhuaquweb(string url)
        {
            this.url = url;
        }
        public zhuaquweb()
        { }
    }
}
