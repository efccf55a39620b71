/*
 * Handles the main window's startup and shutdown. It writes a settings XML under the user's
 * Documents folder, allows only one running instance, flags an available update, and on close
 * decides whether a filled record, an empty record or nothing is written to
 * SchedaDislipidemieOutput.xml. Attach must run first to hook the Loaded and Closing handlers.
 * Loaded sets the shared createdNew flag from a named mutex, and Closing acts only when that flag
 * is true, so a second instance closes without writing output or notifying anyone. Each close that
 * is not cancelled then messages the host window in App.WindowHandle, clears the scan folders
 * unless App.FirstRun is set, and shuts the application down.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using Quick_Dislipidemie_2.Properties;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Rebuilds and overwrites configuration.xml with no existence check. It records the
        /// product, the running assembly's version, the user name from settings, the install paths
        /// and the paths of the three data files under Documents\belraRio\QuickDislipidemie 2. Any
        /// failure, from reading the paths to saving, ends in the same error box and nothing is
        /// rethrown.
        /// </summary>
        private void CheckForConfigurationFile()
        {
            try
            {   
                XDocument xmldoc;
                String curDir = String.Empty;
                // ProgramFile is formed by appending the exe name straight onto this value, with
                // no separator added here.
                curDir = AppDomain.CurrentDomain.BaseDirectory;

                System.Version version;
                Assembly assembly;

                assembly = Assembly.GetExecutingAssembly();
                version = assembly.GetName().Version;

                // Each Personal-folder path checks for a trailing backslash so the separator is
                // neither doubled nor missing: C:\Users\x\Documents becomes
                // C:\Users\x\Documents\belraRio\QuickDislipidemie 2, while a root already ending
                // in \ only gets belraRio\... appended.
                xmldoc = new XDocument
                (
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("Settings",
                        new XElement("Product", "QuickDislipidemie 2"),
                        new XElement("Publisher", "belraRio s.r.l."),
                        new XElement("Version", version.ToString()),
                        new XElement("User", Settings.Default.CompleteName),
                        new XElement("ProgramFile", curDir + "Quick_Dislipidemie_2.exe"),
                        new XElement("InstallDir", curDir),
                        new XElement("DataDir", Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2"),
                        new XElement("SchedaSingola", Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieInput.xml"),
                        new XElement("SchedeGriglia", Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml"),
                        new XElement("SchedeAudit", Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedeDislipidemieAudit.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedeDislipidemieAudit.xml")
                    )
                );
                // Crea la directory wa, se non esiste
                DirectoryInfo userFolder;
                userFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // CreateSubdirectory creates both nested levels when they are missing and does
                // nothing when they already exist, so the save below always finds its folder.
                userFolder.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                xmldoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\configuration.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\configuration.xml");

            }
            catch
            {
                MessageBox.Show("Impossibile creare il file di configurazione. Contattare il supporto tecnico di belraRio.", "Errore", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Must be called before the window loads, or neither the mutex check nor the close logic
        /// ever runs. When window1 is null nothing is attached and no error is raised. Each call
        /// adds another subscription, so calling it twice would run each handler twice.
        /// </summary>
        private void Attach()
        {
            if (window1 != null)
            {
                // Attach methods to events
                window1.Closing += new CancelEventHandler(window1_Closing);
                window1.Loaded += new RoutedEventHandler(window1_Loaded);

            }
        }

        private void window1_Loaded(object sender, RoutedEventArgs e)
        {
            // A named mutex is visible to every process in the user's session, so every running
            // copy of the program opens the same object under this name.
            String uniqueAppId = "belraRio.QuickDislipidemie2";

            // Requests initial ownership. createdNew comes back false when a mutex of that name
            // already exists, meaning another instance started first. The mutex is kept in the
            // field _m so it stays referenced, and createdNew is read again in window1_Closing.
            _m = new System.Threading.Mutex(true, uniqueAppId, out createdNew);

            // Because createdNew stays false for the duplicate instance, its Closing handler later
            // skips all saving, messaging and folder cleanup.
            if (!createdNew)
            {
                // Singola istanza dell'applicazione
                MessageBox.Show("Un'altra istanza dell'applicazione è in esecuzione", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Error);
                // Shutdown the application
                System.Windows.Application.Current.Shutdown();
            }

            // Se è presente un aggiornamento
            if (App.PresenzaAggiornamento)
            {
                labelAggiornamento.Content = "Aggiornamento disponibile!";
                // The image is resolved through a relative URI, so stop.gif has to be reachable
                // relative to the application for the icon to appear.
                BitmapImage stopLogo = new BitmapImage(new Uri("stop.gif", UriKind.Relative));
                imageAggiornamento.Source = stopLogo;
                // Rendi la voce di menu visibile
                menuItemAggiornaPost.Visibility = Visibility.Visible;
            }
        }

        // Il salvataggio può avvenire se e solo se la licenza è ancora in corso di validità: true
        // (after telling the user) when it has expired.
        private bool LicenzaScaduta()
        {
            DateTime now;
            now = DateTime.Now;

            // A negative value means the expiration moment is already past. For example, expiring
            // yesterday at the same hour gives -1 day.
            if (Settings.Default.Expiration.Subtract(now).TotalDays < 0)
            {
                // Licenza scaduta
                MessageBox.Show("La licenza è scaduta. Si prega di contattare belraRio srl per il rinnovo.", "Licenza scaduta", MessageBoxButton.OK, MessageBoxImage.Error);
                // Clears the application-wide flag as a side effect, so calling this check changes
                // shared state as well as returning true.
                App.LicenzaAttiva = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the instance that created the mutex does anything here, and a duplicate simply
        /// closes. The prompt offers Yes, No or Cancel, while the menu route skips the prompt. Yes,
        /// No and the menu route each finish by messaging the host, clearing the scan folders when
        /// this is not the first run, and shutting down.
        /// </summary>
        private void window1_Closing(object sender, CancelEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBoxResult.Cancel;

            if (createdNew)
            {
                // When the close comes from the menu there is no prompt. An empty record is
                // written so the host reads an empty result rather than stale data, unless Salva ed
                // esci has just written the full record there (only while the licence is valid).
                if (!exitFromMenu)
                {
                    // For a YesNoCancel box, closing the dialog with its X button returns Cancel,
                    // so it keeps the window open just like Annulla.
                    messageBoxResult = MessageBox.Show("Vuoi salvare la scheda?\n\n[Sì] - La scheda verrà salvata;\n[No] - La scheda non verrà salvata;\n[Annulla] - Non chiudere il Quick.", "Attenzione", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                    if (messageBoxResult == MessageBoxResult.Yes)
                    {
                        // With an expired licence the output file is still written, but as an
                        // empty record, so the host never reads the user's data.
                        if (LicenzaScaduta())
                        {
                            // Save failures in this branch are swallowed without any message,
                            // unlike the No route and the valid-licence save, which report them.
                            XDocument xmldoc;
                            // Crea struttura scheda vuota
                            xmldoc = CreaSchedaDislipidemieXMLVuota();
                            // Salva xml
                            try
                            {
                                DirectoryInfo userFolder;
                                userFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                                userFolder.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                                xmldoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml");
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else
                        {
                            bool salvataggioValido;
                            salvataggioValido = false;
                            XDocument xmldoc;
                            // Builds the full record from the form. The Nome, Cognome and
                            // CodiceFiscale elements read next must exist, because a missing one
                            // throws here outside any try block.
                            xmldoc = CreaSchedaDislipidemieXML(false);
                            XElement root = xmldoc.Root;
                            string nome = root.Element("Nome").Value;
                            string cognome = root.Element("Cognome").Value;
                            string cf = root.Element("CodiceFiscale").Value;
                            // Compares the identity now in the form with the firstNome,
                            // firstCognome and firstCodiceFiscale fields. Any difference, for
                            // example a corrected fiscal code, needs explicit confirmation before
                            // this patient's data replaces the other's.
                            if (firstNome != nome || firstCognome != cognome || firstCodiceFiscale != cf)
                            {
                                // This reuses messageBoxResult, but the outer branch has already
                                // been chosen. No or Cancel here only skips the save, and the
                                // window still closes and the host is still messaged.
                                messageBoxResult = MessageBox.Show("Salvare la scheda di " + nome + " " + cognome + " (C.F. " + cf + ") su quella di " + firstNome + " " + firstCognome + " (C.F. " + firstCodiceFiscale + ") ?", "Attenzione", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                                if (messageBoxResult == MessageBoxResult.Yes)
                                {
                                    salvataggioValido = true;
                                }
                                else
                                {
                                    salvataggioValido = false;
                                }
                            }
                            else
                            {
                                salvataggioValido = true;
                            }

                            if (salvataggioValido)
                            {
                                // Salva xml nella cartella QuickDislipidemie 2
                                try
                                {
                                    DirectoryInfo userFolder;
                                    userFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                                    userFolder.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                                    xmldoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml");
                                }
                                catch (Exception ex)
                                {
                                    // A failed save is shown to the user but does not stop the
                                    // close, and the host is messaged afterwards either way.
                                    MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                            }
                        }

                        // The host is messaged only when both a window handle and a positive
                        // message id are known. SendMessage blocks until the host has handled it,
                        // so this happens after the output file step and before shutdown.
                        if (App.WindowHandle != IntPtr.Zero && App.CustomMsg > 0)
                        {

                            SendMessage(App.WindowHandle, App.CustomMsg, 0, 0);
                        }

                        // Se non è il primo avvio, fai tabula rasa con le directory contenenti le scansioni dei codici a barre
                        if (App.FirstRun == false)
                        {
                            // Runs only after the host has been messaged and only when
                            // App.FirstRun is false, so a first run keeps its scan folders.
                            ClearRALNERIADirectory();
                            ClearBradedor1Directory();
                        }

                        // Shutdown the application
                        Application.Current.Shutdown();

                    }
                    else if (messageBoxResult == MessageBoxResult.No)
                    {
                        XDocument xmldoc;
                        // Choosing No still overwrites the output file, here with the empty
                        // structure, and a failed save is reported to the user.
                        xmldoc = CreaSchedaDislipidemieXMLVuota();
                        // Salva xml nella cartella QuickDislipidemie 2
                        try
                        {
                            DirectoryInfo userFolder;
                            userFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                            userFolder.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                            xmldoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                        // Same notification as on the Yes route, so the host also hears about a
                        // close without saving.
                        if (App.WindowHandle != IntPtr.Zero && App.CustomMsg > 0)
                        {

                            SendMessage(App.WindowHandle, App.CustomMsg, 0, 0);
                        }

                        // Se non è il primo avvio, fai tabula rasa con le directory contenenti le scansioni dei codici a barre
                        if (App.FirstRun == false)
                        {
                            ClearRALNERIADirectory();
                            ClearBradedor1Directory();
                        }

                        // Shutdown the application
                        Application.Current.Shutdown();

                    }
                    else
                    {
                        // Cancel vetoes the close: the window stays open, nothing is written, and
                        // no message is sent.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // The empty structure is built every time, but with no braces the if
                    // (!schedaSalvata) guards only the try/catch. The notification, folder cleanup
                    // and shutdown below run whether or not anything was written, and save errors
                    // on this route are swallowed silently.
                    XDocument xmldoc;
                    // Crea struttura scheda vuota
                    xmldoc = CreaSchedaDislipidemieXMLVuota();
                    // Salva xml
                    if (!schedaSalvata)
                    try
                    {
                        DirectoryInfo userFolder;
                        userFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                        userFolder.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");
                        xmldoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\SchedaDislipidemieOutput.xml");
                    }
                    catch
                    {

                    }

                    // Mirrors the prompt routes, so the host is also messaged when the exit comes
                    // from the menu.
                    if (App.WindowHandle != IntPtr.Zero && App.CustomMsg > 0)
                    {

                        SendMessage(App.WindowHandle, App.CustomMsg, 0, 0);
                    }

                    // Se non è il primo avvio, fai tabula rasa con le directory contenenti le scansioni dei codici a barre
                    if (App.FirstRun == false)
                    {
                        // As on the other routes, both scan folders are emptied only when
                        // App.FirstRun is false.
                        ClearRALNERIADirectory();
                        ClearBradedor1Directory();
                    }

                    // Shutdown the application
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
