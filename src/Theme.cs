namespace ReBot_helper
{
    /// <summary>
    /// Colour names; StopBtn keeps one of them as its Tag to tell the bot's state.
    /// </summary>
    static class Theme
    {
        public const string W_DarkRed_clr = "DarkRed";//Бот запущен
        public const string W_DarkGreen_clr = "DarkGreen";//Бот остановлен
    }
}
