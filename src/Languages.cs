namespace ReBot_helper
{
    /// <summary>
    /// Interface languages; Lib.Translate has a table for each.
    /// </summary>
    enum Languages
    {
        English,
        Russian
    }
}
