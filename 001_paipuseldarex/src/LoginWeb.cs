namespace paipu_seldarex
{
    class LoginWeb
    {
        public static void GoUrl(string url)
        {
        }
    }
}
