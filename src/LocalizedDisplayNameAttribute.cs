using System.ComponentModel;

namespace ReBot_helper
{
    /// <summary>
    /// A display name shown in the current interface language.
    /// </summary>
    class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string resourceId) : base(resourceId)
        {
        }

        public override string DisplayName
        {
            get { return Lib.Translate(DisplayNameValue); }
        }
    }
}
