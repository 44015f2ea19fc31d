namespace ReBot_helper
{
    /// <summary>
    /// Text keys for Lib.Translate.
    /// </summary>
    static class W
    {
        public const string MAIN_START = "Démarrage";
        public const string MAIN_STOP = "Arrêt";
        public const string MAIN_CAN_NOT_PARSE_URL = "Can not parse URL";
    }
}
