using System;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// What the credential dialogs collect and the web-service senders read: the Quick service
    /// account, the physician's code for the document and Valtavia services, the patient asked
    /// for and the period of a request.
    /// </summary>
    public static class wsCredentials
    {
        public static string wsUsername = string.Empty;
        public static string wsPassword = string.Empty;
        public static string wsCodiceMMG = string.Empty;
        public static string wsAssistito = string.Empty;
        public static DateTime wsInizio = DateTime.MinValue;
        public static DateTime wsFine = DateTime.Now;

        public static void resetCredentials()
        {
            wsUsername = string.Empty;
            wsPassword = string.Empty;
            wsCodiceMMG = string.Empty;
            wsAssistito = string.Empty;
        }

        /// <summary>
        /// The whole history up to now: what a request sends when no date is picked.
        /// </summary>
        public static void resetDates()
        {
            wsInizio = DateTime.MinValue;
            wsFine = DateTime.Now;
        }
    }
}
