namespace ReBot_helper
{
    /// <summary>
    /// INI key names of the game account options.
    /// </summary>
    static class rs
    {
        public const string Логин = "login";
        public const string Пароль = "password";
        public const string Автологин = "autoLogin";
        public const string Старый_интерфейс = "oldInterface";
        public const string Задержка_для_ответа = "responseDelay";
    }
}
