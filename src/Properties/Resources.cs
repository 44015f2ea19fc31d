/*
 * Reads files embedded in the assembly under the ReBot_helper.Resources prefix: the default INI
 * comes back as text, and each icon as a new Icon.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace ReBot_helper.Properties
{
    /// <summary>
    /// The embedded resources of src/Resources: the default INI and the icons.
    /// </summary>
    internal static class Resources
    {
        private static Stream Open(string name)
        {
            // GetManifestResourceStream returns null for an unknown name, which the StreamReader
            // in ReBotIni rejects with ArgumentNullException.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("ReBot_helper.Resources." + name);
        }

        internal static string ReBotIni
        {
            get
            {
                using (StreamReader sr = new StreamReader(Open("ReBot.ini")))
                    return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Each read builds a new Icon from a new stream, so repeated reads never share one object.
        /// </summary>
        internal static Icon rebot_new { get { return new Icon(Open("rebot_new.ico")); } }
        internal static Icon on { get { return new Icon(Open("on.ico")); } }
        internal static Icon off { get { return new Icon(Open("off.ico")); } }
        internal static Icon pause { get { return new Icon(Open("pause.ico")); } }
    }
}
