// Starts the stand-in servers as a program, beside Quick Dislipidemie 2: at the addresses its
// App.config names (http://127.0.0.1:8731/quick, /valtavia, /dms0 for TorleVio and /dms1 for
// Raltaria), keeping what they receive under the folder given as the first argument (by default
// Ricevuti, beside this program). Ctrl+C stops it.
using System;
using System.IO;
using System.Threading;

namespace QuickServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string cartella = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ricevuti");
            var servizi = new QuickServices(cartella, 8731);
            servizi.AggiungiServizioDocumenti("https://www.torlevio.it:8443/dms/services/DMSDoc");
            servizi.AggiungiServizioDocumenti("https://dms.records.example/DocWS/services/DMSDoc");
            Console.WriteLine("Servizi in ascolto su " + servizi.Url + " (quick, valtavia, dms0, dms1); ricevuti in " + Path.GetFullPath(cartella));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
