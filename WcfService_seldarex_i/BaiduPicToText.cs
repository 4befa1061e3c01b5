/*
 * Plain data shapes for a text-recognition call. BaiduImgToSer holds the request fields, and
 * BaiduRetrue holds the parsed reply. Its words_result list carries one Words_result per
 * recognised line, with the text and its pixel Location, and error_code and error_msg report a
 * failure.
 */
using System.Collections.Generic;

namespace WcfService_seldarex_i
{
    public class BaiduImgToSer
    {
        public string image = string.Empty;
        public string url = string.Empty;
        public string language_type = "CHN_ENG";
        public string detect_direction = false.ToString();
        public string detect_language = true.ToString();
        public string probability = false.ToString();
        public int language = 3;
    }

    public class BaiduRetrue
    {
        public int direction;
        public ulong log_id;
        public int words_result_num;
        public List<Words_result> words_result;
        public int error_code;
        public string error_msg = string.Empty;
    }

    public class Words_result
    {
        public Location location;
        public string words;
    }

    public class Location
    {
        public int width;
        public int top;
        public int left;
        public int height;
    }
}
