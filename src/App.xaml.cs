/*
 * WPF application class that runs the startup sequence and keeps its results in static fields,
 * which static properties expose to other windows. Startup parses command-line switches, blocks a
 * second instance with a named mutex, can apply a pending update, checks the stored serial against
 * the license list, warns about expiry, looks for a listed update at most once a day, and then
 * opens the main window or shuts down. A downloaded update is handed over through update.dat:
 * DownloadFileCompleted writes the current settings there and launches processFile, and a later
 * start with /patch reads them back, deletes the file and upgrades the database. CreateOutputFile
 * leaves a blank patient form XML in the same Documents folder when the app exits through the
 * update path or a cancelled serial dialog.
 */
using System;
using System.Linq;
using System.Windows;
using System.IO;
using Quick_Dislipidemie_2.Properties;
using System.Xml.Linq;
using System.ComponentModel;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Web.Services.Protocols;
using Quick_Dislipidemie_2.it.torlevio.www;

namespace Quick_Dislipidemie_2
{
    public partial class App : System.Windows.Application
    {
        private static string codiceRegionaleMedico = string.Empty;
        private static string importScheda = string.Empty;
        /// <summary>
        /// A static initializer, so this defaults to the time the class is first used, not to an
        /// empty date.
        /// </summary>
        private static DateTime importData = DateTime.Now;
        /// <summary>
        /// Stays null until Application_Startup shows the main window, and stays null when startup
        /// ends in Shutdown.
        /// </summary>
        private static Window1 mainWindow = null;
        private static bool firstRun = false;
        private static bool patch = false;
        /// <summary>
        /// Kept in a static field so the named mutex created at startup stays open for the life of
        /// the process, and a second instance finds it already exists.
        /// </summary>
        private static Mutex oMutex;

        #region Parametri per l'esecuzione in contemporanea

        /// <summary>
        /// Program started by DownloadFileCompleted after the update snapshot has been written.
        /// </summary>
        string processFile = string.Empty;

        /// <summary>
        /// Command-line switches, matched exactly and case-sensitively by the switch in
        /// Application_Startup; /handle and /msg expect an integer in the next argument, and /show
        /// expects a form name.
        /// </summary>
        private const string WINDOW_HANDLE = "/handle";
        private const string CUSTOM_MSG = "/msg";
        private const string SHOW_FORM = "/show";
        private const string FIRST_RUN = "/firstrun";
        private const string PATCH = "/patch";

        /// <summary>
        /// Starts true and is cleared by the startup expiry check or through the LicenzaAttiva
        /// setter; while false, the update check is skipped.
        /// </summary>
        private static bool              licenzaAttiva = true;
        private static bool              presenzaAggiornamento = false;
        /// <summary>
        /// Built from a 32-bit int parsed after /handle, so a value outside int range fails
        /// TryParse and leaves this at zero.
        /// </summary>
        private static nint              windowHandle;
        private static int               custom_msg = 0;
        private static bool              showAudit = false;
        private static ProgressWindow    progressWindow;

        /// <summary>
        /// Writes an empty SchedaDislipidemie form, marked salvata=false with versione 1.0 and
        /// every field blank, to SchedaDislipidemieOutput.xml in the app's folder under Documents,
        /// replacing any file already there.
        /// </summary>
        private void CreateOutputFile()
        {
            XDocument xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("SchedaDislipidemie",
                        new XAttribute("salvata", false),
                        new XAttribute("versione", "1.0"),
                        new XElement("PASistolicaPrimaMisurazione", ""),
                        new XElement("PASistolicaSecondaMisurazione", ""),
                        new XElement("PADiastolicaPrimaMisurazione", ""),
                        new XElement("PADiastolicaSecondaMisurazione", ""),
                        new XElement("TerapiaAntipertensivaInCorso", ""),
                        new XElement("PrecedentiEventiCardiovascolari", ""),
                        new XElement("CalcoloRCVIndividualeCuoreISS", ""),
                        new XElement("CalcoloRCVCartaCuoreISS", ""),
                        new XElement("Diabete", ""),
                        new XElement("TerapiaIpocolesterolemizzante", ""),
                        new XElement("NomePrescrizione", ""),
                        new XElement("EventiCVNota13", ""),
                        new XElement("ColesteroloLDL", ""),
                        new XElement("ColesteroloHDL", ""),
                        new XElement("Trigliceridemia", ""),
                        new XElement("ColesteroloTotale", ""),
                        new XElement("LivelloRCVPreTrattamento", ""),
                        new XElement("LivelloLDLPreTrattamento", ""),
                        new XElement("TargetLDL", ""),
                        new XElement("RiduzioneLDLTarget", ""),
                        new XElement("PregressoInfarto", ""),
                        new XElement("DislipidemiaFamiliare", ""),
                        new XElement("IperlipidemiaFarmacologica", ""),
                        new XElement("IperlipidemiaIRC", ""),

                        new XElement("FarmacoConsigliato1", string.Empty),
                        new XElement("FarmacoConsigliato2", string.Empty),
                        new XElement("FarmacoConsigliato3", string.Empty),
                        new XElement("TipoPrescrizione", string.Empty),
                        new XElement("MotivazionePrescrittiva", string.Empty),
                        new XElement("Note", string.Empty),

                        new XElement("Cognome", ""),
                        new XElement("Nome", ""),
                        new XElement("Eta", ""),
                        new XElement("Sesso", ""),
                        new XElement("Peso", ""),
                        new XElement("Altezza", ""),
                        new XElement("BMI", ""),
                        new XElement("CirconferenzaAddome", ""),
                        new XElement("Fumo", ""),
                        new XElement("DataVisita", ""),
                        new XElement("CodiceFiscale", ""),
                        new XElement("CodicePaziente", ""),
                        new XElement("Telefono", ""),
                        new XElement("Autore", ""),
                        new XElement("InsorgenzaDislipidemie", ""),
                        new XElement("Report", ""),
                        new XElement("ConsensoGestioneIntegrata", "")
                    )
                );

            // Any failure creating the folder or saving the file is swallowed, so callers carry on
            // even when nothing was written.
            try
            {
                DirectoryInfo OBJdir = new DirectoryInfo(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // CreateSubdirectory creates each missing folder in the relative path and does
                // nothing if they exist, so Save has a target directory.
                OBJdir.CreateSubdirectory("belraRio\\QuickDislipidemie 2");
                // The ternary prevents a doubled or missing backslash: a Documents path that ends
                // in a backslash gets the relative path appended directly, and any other path gets
                // one separator inserted first.
                xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\SchedaDislipidemieOutput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\SchedaDislipidemieOutput.xml");
            }
            catch { }
        }

        /// <summary>
        /// Reports activation as true when any license in the list has a StrippedCode equal to the
        /// stored Serial setting.
        /// </summary>
        private bool CheckForSerialNumber()
        {
            bool activationResult = false;

            try
            {
                Licenses oLicenses = new Licenses();

                // There is no early exit: the loop visits every license, and one match is enough
                // to leave the result true.
                foreach (License oLicense in oLicenses.Listing)
                {
                    if (oLicense.StrippedCode == Settings.Default.Serial)
                        activationResult = true;
                }

                return activationResult;
            }
            catch
            {
                activationResult = false;
                return activationResult;
            }
        }

        /// <summary>
        /// Progress handler that scales the bar to the total download size; it dereferences
        /// progressWindow, which must already exist when the first progress event arrives.
        /// </summary>
        private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            progressWindow.progressBar.Minimum = 0;
            progressWindow.progressBar.Maximum = e.TotalBytesToReceive;
            // Adding the difference sets Value to BytesReceived: with Value at 300 and 500 bytes
            // received, it adds 200 and lands on 500.
            progressWindow.progressBar.Value += (e.BytesReceived - progressWindow.progressBar.Value);
        }

        /// <summary>
        /// Completion handler for the update download: it closes the progress window, then either
        /// reports the error or saves the settings snapshot, creates the blank form and hands
        /// control to processFile.
        /// </summary>
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            progressWindow.exitFromIcon = false;
            progressWindow.Close();
            // On error only the message is shown; settings and LastCheckForUpdate are left as they
            // were.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Errore", MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            MessageBox.Show("Aggiornamento scaricato. Verrà avviata la procedura di installazione.");

            try
            {
                string installDir = string.Empty;

                installDir = System.AppDomain.CurrentDomain.BaseDirectory;

                // Snapshot of the user's settings plus the program and install paths, which
                // Application_Startup reads back under /patch so the values survive the update.
                // Expiration is written as a short date string and parsed back with
                // Convert.ToDateTime, both in the current culture.
                XDocument xmlDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("Settings",
                        new XElement("Address", Quick_Dislipidemie_2.Properties.Settings.Default.Address),
                        new XElement("Availability", Quick_Dislipidemie_2.Properties.Settings.Default.Availability),
                        new XElement("CompleteName", Quick_Dislipidemie_2.Properties.Settings.Default.CompleteName),
                        new XElement("Email", Quick_Dislipidemie_2.Properties.Settings.Default.Email),
                        new XElement("Expiration", Quick_Dislipidemie_2.Properties.Settings.Default.Expiration.ToShortDateString()),
                        new XElement("Phone", Quick_Dislipidemie_2.Properties.Settings.Default.Phone),
                        new XElement("RegionalCode", Quick_Dislipidemie_2.Properties.Settings.Default.RegionalCode),
                        new XElement("Serial", Quick_Dislipidemie_2.Properties.Settings.Default.Serial),
                        new XElement("Username", Quick_Dislipidemie_2.Properties.Settings.Default.Username),
                        new XElement("Password", Quick_Dislipidemie_2.Properties.Settings.Default.Password),
                        new XElement("ProgramFile", installDir + "Quick_Dislipidemie_2.exe"),
                        new XElement("InstallDir", installDir)

                    )
                );

                // Save does not create missing folders, so an absent Updates folder throws here
                // and lands in the catch below.
                xmlDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\Updates\\update.dat" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\Updates\\update.dat");

                // The timestamp is set only after the snapshot is saved, so the next start skips
                // the 24-hour update check.
                Quick_Dislipidemie_2.Properties.Settings.Default.LastCheckForUpdate = DateTime.Now;
                Quick_Dislipidemie_2.Properties.Settings.Default.Save();

                CreateOutputFile();

                Process processo = new Process();
                processo.StartInfo.FileName = processFile;
                processo.Start();

                // An explicit Shutdown is needed because ShutdownMode is OnExplicitShutdown;
                // closing windows alone would not end the process.
                this.Shutdown();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore durante l'operazione di aggiornamento (" + ex.Message + "). Contattare il supporto tecnico di belraRio.", "Errore", MessageBoxButton.OK, MessageBoxImage.Stop);

                // Resetting to MinValue makes the next start's elapsed time (Now minus MinValue)
                // far above 24 hours, so the patch list is queried again.
                Quick_Dislipidemie_2.Properties.Settings.Default.LastCheckForUpdate = DateTime.MinValue;
                Quick_Dislipidemie_2.Properties.Settings.Default.Save();
            }
        }

        #endregion

        /// <summary>
        /// Runs startup in a fixed order: switches, single-instance mutex, optional patch restore,
        /// serial check, expiry refresh and warning, update check, and finally the main window or
        /// Shutdown.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // With OnExplicitShutdown, closing the serial dialog or any other window does not end
            // the application, so each exit path below calls Shutdown itself.
            this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;

            // Controllo se il processo è già in esecuzione
            bool runOnce = false;
            // Cleared only when the serial dialog returns false; at the end it decides whether the
            // main window opens or the app shuts down.
            bool workQueueLock = true;
            int result = 0;

            #region Gestione Parametri per linea di comando

            try
            {

                if (e.Args.Length > 0)
                {
                    // The loop does not skip a switch's value: for "/handle 1234", the next pass
                    // sees "1234", which matches no case and reaches the default continue.
                    for (int i = 0; i < e.Args.Length; i++)
                    {
                        switch (e.Args[i])
                        {
                            case WINDOW_HANDLE:
                                // Both a following argument and a valid int are required;
                                // "/handle" as the last argument, or followed by "abc", leaves
                                // windowHandle unchanged.
                                if ((i + 1 < e.Args.Length) && int.TryParse(e.Args[i + 1], out result))
                                {
                                    windowHandle = new IntPtr(result);
                                }
                                continue;
                            case CUSTOM_MSG:
                                // TryParse writes straight into custom_msg and sets it to 0 when
                                // parsing fails, so "/msg x" resets it to 0.
                                if ((i + 1 < e.Args.Length) && int.TryParse(e.Args[i + 1], out custom_msg))
                                {
                                }
                                continue;
                            case SHOW_FORM:
                                // Only the value "audit" is recognized; any other form name is
                                // ignored.
                                if (i + 1 < e.Args.Length)
                                {
                                    switch (e.Args[i + 1])
                                    {
                                        case "audit":
                                            showAudit = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                continue;
                            case FIRST_RUN:
                                firstRun = true;
                                // break leaves only the switch statement, so the loop goes on
                                // exactly as it does with continue.
                                break;
                            case PATCH:
                                patch = true;
                                break;
                            default:
                                continue;
                        }
                    }
                }

                #endregion

                string mutexName = "belraRio.QuickDislipidemie2.App";
                // runOnce comes back true only when this call created the system-wide mutex, so a
                // second running copy gets false.
                oMutex = new Mutex(false, mutexName, out runOnce);

                if (!runOnce)
                {
                    MessageBox.Show("Un'altra istanza dell'applicazione è in esecuzione", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Stop);
                    this.Shutdown();
                    return;
                }

                // Under /patch, restores the settings saved by DownloadFileCompleted, deletes
                // update.dat and upgrades the database in the install folder. A missing required
                // element throws, and the empty catch swallows it, skipping every later step,
                // including the delete and the database work.
                if (patch)
                {
                    string path = string.Empty;

                    try
                    {
                        XDocument updateOperations = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\Updates\\update.dat" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\Updates\\update.dat");

                        XElement informations = updateOperations.Root;

                        Quick_Dislipidemie_2.Properties.Settings.Default.Address = informations.Element("Address").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Availability = informations.Element("Availability").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.CompleteName = informations.Element("CompleteName").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Email = informations.Element("Email").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Expiration = Convert.ToDateTime(informations.Element("Expiration").Value);
                        Quick_Dislipidemie_2.Properties.Settings.Default.Phone = informations.Element("Phone").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.RegionalCode = informations.Element("RegionalCode").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Serial = informations.Element("Serial").Value;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Username = informations.Element("Username").Value;
                        // Password and InstallDir are the two optional elements in this block; a
                        // missing one becomes an empty string.
                        Quick_Dislipidemie_2.Properties.Settings.Default.Password = (informations.Element("Password") != null) ? informations.Element("Password").Value : string.Empty;
                        Quick_Dislipidemie_2.Properties.Settings.Default.Save();

                        path = informations.Element("InstallDir") != null ? informations.Element("InstallDir").Value : "";

                        // Deleted after the settings are saved but before the database work, so a
                        // failure in SqliteUpdate does not bring the snapshot back on the next
                        // start.
                        File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\Updates\\update.dat" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\Updates\\update.dat");

                        // Receives the install directory, or an empty string when update.dat had
                        // none.
                        SqliteUpdate Aggiornatore = new SqliteUpdate(path);
                        Aggiornatore.AddSerialiStabilo();
                        Aggiornatore.ModifyDatabase();
                    }
                    catch
                    {
                    }

                }

                // When no license matches the stored serial, the serial dialog runs modally. A
                // false result writes a blank form file and blocks the main window, while a true
                // or null result continues startup.
                if (!CheckForSerialNumber())
                {
                    this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
                    Serial oSerial = new Serial();
                    oSerial.ShowDialog();
                    if (oSerial.DialogResult == false)
                    {
                        oSerial.Close();
                        this.CreateOutputFile();
                        workQueueLock = false;
                    }
                }

                // Refreshes Expiration from the license list on first run, or when the stored date
                // formats as "01/01/01". If several licenses match, the last one wins, and no
                // match leaves it unchanged.
                if (firstRun || Settings.Default.Expiration == null || Settings.Default.Expiration.ToShortDateString() == "01/01/01")
                {
                    Licenses Licenze = new Licenses();
                    foreach (License licenza in Licenze.Listing)
                    {
                        if (licenza.StrippedCode == Settings.Default.Serial)
                            Settings.Default.Expiration = licenza.Expiration;
                    }
                }

                // Expiry is not checked on first run or after a patch.
                if (!firstRun && !patch)
                {
                    DateTime oggi = DateTime.Now;
                    // An Expiration ten days ahead gives TotalDays of about 10 and shows the
                    // warning; a date already past gives a negative value and marks the license
                    // inactive.
                    TimeSpan difference = Settings.Default.Expiration.Subtract(oggi);

                    // Anywhere between 0 and 30 days the same warning text and icon are shown; the
                    // 15-day and 30-day branches produce identical messages.
                    if (difference.TotalDays < 0)
                    {
                        MessageBox.Show("La licenza è scaduta. Si prega di contattare belraRio srl per il rinnovo.", "Licenza scaduta", MessageBoxButton.OK, MessageBoxImage.Stop);
                        licenzaAttiva = false;
                    }
                    else if (difference.TotalDays < 15)
                        MessageBox.Show("La licenza scadrà il " + Settings.Default.Expiration.ToShortDateString() + ". Si prega di contattare belraRio srl per il rinnovo.", "Licenza in scadenza", MessageBoxButton.OK, MessageBoxImage.Information);
                    else if (difference.TotalDays < 30)
                        MessageBox.Show("La licenza scadrà il " + Settings.Default.Expiration.ToShortDateString() + ". Si prega di contattare belraRio srl per il rinnovo.", "Licenza in scadenza", MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // The update check runs only when the license is active and startup is neither a
                // first run nor a patch.
                if (!firstRun && !patch && licenzaAttiva)
                {
                    bool giaMostrato = true;
                    DateTime ultimoControllo = Settings.Default.LastCheckForUpdate;
                    if (Settings.Default.LastCheckForUpdate == null || Settings.Default.LastCheckForUpdate.ToShortDateString() == "01/01/01")
                        ultimoControllo = DateTime.MinValue;

                    // With LastCheckForUpdate at MinValue the elapsed time is enormous, so the
                    // check runs; a check stamped 10 hours ago is skipped.
                    if (DateTime.Now.Subtract(ultimoControllo).TotalHours > 24)
                    {
                        try
                        {
                            HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://www.belrario.example/developers/patches.list.xml");
                            // A 2000 ms timeout keeps an unreachable server from holding up
                            // startup; any failure falls into the catch and leaves
                            // presenzaAggiornamento unchanged.
                            myRequest.Timeout = 2000;
                            HttpWebResponse response = (HttpWebResponse)myRequest.GetResponse();
                            Stream receiveStream = response.GetResponseStream();
                            XmlTextReader reader = new XmlTextReader(receiveStream);
                            // With no resolver, the reader does not fetch external DTDs or
                            // entities referenced by the downloaded XML.
                            reader.XmlResolver = null;
                            XDocument elencoPatch = XDocument.Load(reader);
                            // Selects Patch elements under the Patches root whose Quick text is
                            // "Dislipidemie" and whose Version equals this assembly's version
                            // string; elements lacking either child are passed over.
                            var query = from p in elencoPatch.Elements("Patches").Elements("Patch") where p.Element("Quick") != null && p.Element("Quick").Value == "Dislipidemie" && p.Element("Version") != null && p.Element("Version").Value == Assembly.GetExecutingAssembly().GetName().Version.ToString() select p;

                            if (query.Count() > 0)
                                presenzaAggiornamento = true;
                            else
                                presenzaAggiornamento = false;

                        }
                        catch (Exception eccezioneAggiornamento)
                        {
                            if (!giaMostrato)
                                MessageBox.Show("Errore durante il recupero delle informazioni di aggiornamento (" + eccezioneAggiornamento.Message + ").\n E' possibile, tuttavia, controllare in seguito la presenza di aggiornamenti tramite il menù Informazioni.", "Errore", MessageBoxButton.OK, MessageBoxImage.Stop);
                        }
                    }
                }

                // The main window opens unless the serial dialog returned false; an expired
                // license still opens it, with LicenzaAttiva false.
                if (workQueueLock)
                {
                    mainWindow = new Window1();
                    mainWindow.Show();
                }
                else
                {
                    this.Shutdown();
                }
            }
            catch (Exception ex)
            {
                // Any unexpected startup error is reported and ends the process, since under
                // OnExplicitShutdown nothing else would.
                MessageBox.Show("Errore durante l'avvio dell'applicazione (" + ex.Message + ").", "Errore", MessageBoxButton.OK, MessageBoxImage.Stop);
                this.Shutdown();
            }
        }

        public static string CodiceRegionaleMedico
        {
            get { return codiceRegionaleMedico; }
            set { codiceRegionaleMedico = value; }
        }

        #region Proprietà

        public static string ImportScheda
        {
            get { return importScheda; }
            set { importScheda = value; }
        }

        public static DateTime ImportData
        {
            get { return importData; }
            set { importData = value; }
        }

        /// <summary>
        /// Read-only; null until startup shows the main window.
        /// </summary>
        public static Window1 MainWindow
        {
            get
            {
                return mainWindow;
            }
        }

        public static bool FirstRun
        {
            get
            {
                return firstRun;
            }
            set
            {
                firstRun = value;
            }
        }

        public static bool Patch
        {
            get
            {
                return patch;
            }
            set
            {
                patch = value;
            }
        }

        /// <summary>
        /// ShowAudit, WindowHandle and CustomMsg are read-only and filled only from the command
        /// line at startup, so they stay false or zero when their switch is absent or invalid.
        /// </summary>
        public static bool ShowAudit
        {
            get
            {
                return showAudit;
            }
        }

        public static nint WindowHandle
        {
            get
            {
                return windowHandle;
            }
        }

        public static int CustomMsg
        {
            get
            {
                return custom_msg;
            }
        }

        /// <summary>
        /// Settable from outside as well as by the startup expiry check.
        /// </summary>
        public static bool LicenzaAttiva
        {
            get { return licenzaAttiva; }
            set { licenzaAttiva = value; }
        }

        /// <summary>
        /// True when the startup check found a patch entry for the running version; it stays false
        /// when the check was skipped or failed before any result.
        /// </summary>
        public static bool PresenzaAggiornamento
        {
            get { return presenzaAggiornamento; }
            set { presenzaAggiornamento = value; }
        }

        #endregion
    }
}
