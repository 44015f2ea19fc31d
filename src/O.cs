namespace ReBot_helper
{
    /// <summary>
    /// INI key names of the connection options.
    /// </summary>
    static class O
    {
        /// <summary>
        /// These are the INI key names themselves. Changing one stops it matching keys already
        /// written in the file.
        /// </summary>
        public const string ENABLE_PROXY = "enableProxy";//Прокси включён
        public const string PROXY_ADDR = "proxyAddr";//Адрес прокси
        public const string USER_AGENT = "userAgent";//User agent браузера
        public const string HTTP_PROXY_LOGIN = "httpProxyLogin";//Логин прокси
        public const string HTTP_PROXY_PASSW = "httpProxyPassw";//Пароль прокси
    }
}
