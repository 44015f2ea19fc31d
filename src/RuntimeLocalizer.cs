using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ReBot_helper
{
    static class RuntimeLocalizer
    {
        /// <summary>
        /// Sets the culture of the form's thread; texts set later follow it.
        /// </summary>
        public static void ChangeCulture(Form form, CultureInfo culture)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
