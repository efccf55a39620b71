using System.Globalization;
using System.Threading;

namespace Quick_Dislipidemie_2.Tests
{
    // The program reads numbers and dates with the current culture and is written for it-IT.
    internal static class ItalianCulture
    {
        public static void Set()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
        }
    }
}
