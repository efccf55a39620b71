/*
 * Sends the dyslipidemia form to one of two remote document services, through the DMSDocService
 * proxies in the it.torlevio.www and Raltaria namespaces. Each menu handler checks the patient
 * code and visit date, then requires a true result from a credentials dialog and from a summary
 * dialog before it does anything else. It then writes the form as a GUID-named XML file and a
 * metadata.properties file into a per-service folder under the Personal folder, encrypts that
 * folder's XML files to .opn copies, attaches both plain files as DIME attachments and starts an
 * asynchronous insertProtoInEtero call. The matching completion handler reads the reply's
 * ExitCode, reports the result and clears processingControl's busy flag, and every error path
 * blanks the wsCredentials username and code. The folder helpers take a folder name that defaults
 * to RALNERIA, and thin wrappers pass Raltaria.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using System.Net;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {

        /// <summary>
        /// Deletes only the .xml files in the RALNERIA folder, creating the folder first so
        /// GetFiles does not throw; .opn files and the metadata file are kept. Any error is
        /// ignored.
        /// </summary>
        private void ClearRALNERIADirectory()
        {
            try
            {
                // The ternary adds a separator only when the Personal path lacks a trailing
                // backslash, so "C:\Docs" and "C:\Docs\" both yield exactly one backslash before
                // the application subfolder; the same expression is repeated in every helper
                // below.
                DirectoryInfo dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\");
                dir.CreateSubdirectory("RALNERIA");
                // The folder was just created, so GetFiles finds an empty list rather than
                // throwing when nothing was ever written; the pattern selects only .xml, leaving
                // .opn and metadata.properties in place.
                string[] fileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\RALNERIA\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\RALNERIA\\", "*.xml");
                foreach (string s in fileNames)
                {
                    File.Delete(s);
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles an insertProtoInEtero completion from the it.torlevio.www proxy with the same
        /// body as torleVioRequestCompleted: parse the reply, show the outcome, clear the busy
        /// flag, and on any exception blank the stored credentials.
        /// </summary>
        private void torleVioRequestCompletedTest(object sender, Quick_Dislipidemie_2.it.torlevio.www.insertProtoInEteroCompletedEventArgs e)
        {
            XmlNodeList exitCode;
            String esito = string.Empty;
            try
            {
                XmlDocument x = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the reply text.
                x.XmlResolver = null;
                // Reading e.Result on a failed or cancelled call throws, wrapping the service
                // error, which is why the catch below prefers the inner exception's message.
                x.LoadXml(e.Result);
                exitCode = x.GetElementsByTagName("ExitCode");
                // Only the first ExitCode element counts, and only the exact text "0" means
                // success; "00" or " 0" go to the failure branch, and a reply with no ExitCode
                // makes Item(0) null and lands in the catch.
                if (exitCode.Item(0).InnerXml == "0")
                {
                    esito = "La scheda è stata correttamente inviata.";
                }
                else
                {
                    esito = "Non è stato possibile inviare la scheda.";
                }
                MessageBox.Show("Risultato: " + esito, "Invio Scheda");
                // MessageBox.Show blocks, so the busy indicator stays on until the user closes the
                // result box.
                this.processingControl.IsContentProcessing = false;
            }
            catch (Exception ex)
            {
                // The inner message is shown when present because the async event arguments wrap
                // the real service or transport error.
                MessageBox.Show("Errore in completamento richiesta: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), "Errore");
                // Failure blanks both the username and the MMG code, while the success path leaves
                // them as they were.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                this.processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Sends the form to the it.torlevio.www service. The steps are: validate, credentials
        /// dialog, summary confirmation, then the proxy is set up, the files are written and
        /// encrypted, and the async call starts. The handler returns as soon as the call is queued,
        /// and the result arrives in torleVioRequestCompleted.
        /// </summary>
        private void menuItemSpedisciSchedaDislipidemieTorleVio_Click(object sender, RoutedEventArgs e)
        {
            bool isCredentialOK = false;
            string xmlFileFullPath, metadataFileFullPath;
            string currentDir = string.Empty;
            string riassuntoDati = string.Empty;
            // The client certificate file is looked up in the application's base directory rather
            // than in the current working directory.
            currentDir = AppDomain.CurrentDomain.BaseDirectory;


            try
            {
                // Both the patient code and the visit date must be present; a visit date whose
                // string form is empty counts as missing, and nothing is written or sent.
                if ((textBoxCodicePaziente.Text == string.Empty) || (datePickerDataVisita.Value.ToString() == string.Empty))
                {
                    MessageBox.Show("Per spedire la scheda è necessario indicare sia il Codice Paziente sia la Data Visita", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                Credentials_TorleVio credenziali = new Credentials_TorleVio();
                credenziali.ShowDialog();

                // Only a true result from the credentials dialog goes on; any other closing ends
                // the handler with no message.
                if ((bool)credenziali.DialogResult && credenziali.DialogResult != null)
                    isCredentialOK = true;
                else
                    isCredentialOK = false;

                if (isCredentialOK)
                {
                    // The user sees the summary text in a second modal dialog, and a second true
                    // result is needed before any file is written.
                    riassuntoDati = RiassuntoDati();
                    RiassuntoInvio riassuntoInvio = new RiassuntoInvio(riassuntoDati);
                    riassuntoInvio.ShowDialog();

                    if ((bool)riassuntoInvio.DialogResult && riassuntoInvio.DialogResult != null)
                        isCredentialOK = true;
                    else
                        isCredentialOK = false;

                    if (isCredentialOK)
                    {
                        // The client certificate is loaded from a .p12 file next to the executable
                        // and added to the proxy for the TLS handshake; a missing file or a wrong
                        // password throws into the catch below.
                        X509Certificate2 myCertificate = new X509Certificate2(currentDir + "torlevio.p12", "CERTIFICATE_PASSWORD");
                        var docService = new Quick_Dislipidemie_2.it.torlevio.www.DMSDocService();
                        // The endpoint comes from application settings, replacing whatever default
                        // address the proxy carries.
                        docService.Url = Properties.Settings.Default.Quick_Dislipidemie_2_it_torlevio_www_DMSDocService;
                        docService.ClientCertificates.Add(myCertificate);
                        docService.UserAgent = "belraRio srl";
                        // The completion handler is attached to this freshly created proxy before
                        // the call starts, so each send has exactly one subscription.
                        docService.insertProtoInEteroCompleted += new Quick_Dislipidemie_2.it.torlevio.www.insertProtoInEteroCompletedEventHandler(torleVioRequestCompleted);
                        // This is a process-wide static setting: from here on, HTTP POSTs send
                        // their body at once instead of first waiting for a 100-Continue reply,
                        // and that also applies to other requests made later in the process.
                        System.Net.ServicePointManager.Expect100Continue = false;

                        // The busy flag is set before the file work; every path after this point
                        // clears it, whether through the else branch, the catch, or the completion
                        // handler.
                        this.processingControl.IsContentProcessing = true;

                        // The XML and metadata files must exist before encryption, because
                        // EncryptRALNERIADirectory works on whatever .xml files are in the folder,
                        // older leftovers included. The attachments still point at the plain
                        // files.
                        xmlFileFullPath = createAnonymousXMLFile();
                        metadataFileFullPath = createMetadataFile(wsCredentials.wsCodiceMMG);
                        EncryptRALNERIADirectory();

                        // Each helper returns an empty string on error, so if either file is
                        // missing, no request is made.
                        if (xmlFileFullPath != "" && metadataFileFullPath != "")
                        {
                            // The metadata argument names the second attachment by its fixed file
                            // name, which matches the name createMetadataFile always writes.
                            string[] metDCM = { "metadata.properties"};

                            // Both attachments are declared as "text/xml" media types, the
                            // properties file included, and each is read from its path on disk.
                            Microsoft.Web.Services2.Dime.DimeAttachment attachmentXML = new
                            Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, xmlFileFullPath);
                            
                            Microsoft.Web.Services2.Dime.DimeAttachment attachmentMetadata = new
                            Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, metadataFileFullPath);

                            // Attachments are added in a fixed order, with the form XML first and
                            // the metadata second.
                            docService.RequestSoapContext.Attachments.Add(attachmentXML);
                            docService.RequestSoapContext.Attachments.Add(attachmentMetadata);

                            // Only the bare GUID-based file name goes to the service, not the
                            // local folder. The completion event is raised later through the
                            // proxy's async operation, on the UI thread's context, so the handler
                            // can touch processingControl directly.
                            docService.insertProtoInEteroAsync("CLASS_025", null,  null, System.IO.Path.GetFileName(xmlFileFullPath), metDCM);
                        }
                        else
                        {
                            MessageBox.Show("Non è stato possibile creare i file necessari all'invio. Contattare il supporto tecnico belraRio.", "Invio Scheda");
                            // The busy flag has to be cleared here because no async call was
                            // started, so no completion handler will run.
                            this.processingControl.IsContentProcessing = false;
                        }

                    }
                 }

            }
            catch (Exception ex)
            {
                // Any synchronous failure, such as a certificate, proxy or file error, or an
                // exception thrown by a dialog, ends up here. It blanks the credentials and clears
                // the busy flag.
                MessageBox.Show("Errore alla richiesta: " + ex.Message, "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                this.processingControl.IsContentProcessing = false;
            }
        }

        private void torleVioRequestCompleted(object sender, Quick_Dislipidemie_2.it.torlevio.www.insertProtoInEteroCompletedEventArgs e)
        {
            XmlNodeList exitCode;
            String esito = string.Empty;
            try
            {
                XmlDocument x = new XmlDocument();
                x.XmlResolver = null;
                x.LoadXml(e.Result);
                exitCode = x.GetElementsByTagName("ExitCode");
                if (exitCode.Item(0).InnerXml == "0")
                {
                    esito = "La scheda è stata correttamente inviata.";
                }
                else
                {
                    esito = "Non è stato possibile inviare la scheda.";
                }
                MessageBox.Show("Risultato: " + esito, "Invio Scheda");
                this.processingControl.IsContentProcessing = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore in completamento richiesta: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                this.processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Same flow as the TorleVio handler, but with the Credentials_Raltaria dialog, the
        /// belrario.p12 certificate, the Raltaria proxy and its settings URL, and the Raltaria
        /// folder; completion goes to torleVioBradedor1RequestCompleted.
        /// </summary>
        private void menuItemSpedisciSchedaDislipidemieTorleVioRaltaria_Click(object sender, RoutedEventArgs e)
        {
            bool isCredentialOK = false;
            string xmlFileFullPath, metadataFileFullPath;
            string currentDir = string.Empty;
            string riassuntoDati = string.Empty;
            currentDir = AppDomain.CurrentDomain.BaseDirectory;

            try
            {
                if ((textBoxCodicePaziente.Text == string.Empty) || (datePickerDataVisita.Value.ToString() == string.Empty))
                {
                    MessageBox.Show("Per spedire la scheda è necessario indicare sia il Codice Paziente sia la Data Visita", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                Credentials_Raltaria credenziali = new Credentials_Raltaria();
                credenziali.ShowDialog();

                if ((bool)credenziali.DialogResult && credenziali.DialogResult != null)
                    isCredentialOK = true;
                else
                    isCredentialOK = false;

                if (isCredentialOK)
                {
                    riassuntoDati = RiassuntoDati();
                    RiassuntoInvio riassuntoInvio = new RiassuntoInvio(riassuntoDati);
                    riassuntoInvio.ShowDialog();

                    if ((bool)riassuntoInvio.DialogResult && riassuntoInvio.DialogResult != null)
                        isCredentialOK = true;
                    else
                        isCredentialOK = false;

                    if (isCredentialOK)
                    {

                        X509Certificate2 myCertificate = new X509Certificate2(currentDir + "belrario.p12", "CERTIFICATE_PASSWORD");
                        var docService = new Quick_Dislipidemie_2.Raltaria.DMSDocService();
                        docService.Url = Properties.Settings.Default.Quick_Dislipidemie_2_Raltaria_DMSDocService;
                        docService.ClientCertificates.Add(myCertificate);
                        docService.UserAgent = "belraRio srl";
                        docService.insertProtoInEteroCompleted += new Quick_Dislipidemie_2.Raltaria.insertProtoInEteroCompletedEventHandler(torleVioBradedor1RequestCompleted);
                        System.Net.ServicePointManager.Expect100Continue = false;

                        this.processingControl.IsContentProcessing = true;

                        // The Raltaria wrappers write into the Raltaria folder, so the files of
                        // the two services never mix.
                        xmlFileFullPath = createAnonymousXMLFileRaltaria();
                        metadataFileFullPath = createMetadataFileRaltaria(wsCredentials.wsCodiceMMG);
                        // Encrypts the .xml files of the Raltaria folder, not those of RALNERIA.
                        EncryptBradedor1Directory();

                        if (xmlFileFullPath != "" && metadataFileFullPath != "")
                        {
                            string[] metDCM = { "metadata.properties" };

                            Microsoft.Web.Services2.Dime.DimeAttachment attachmentXML = new
                            Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, xmlFileFullPath);

                            Microsoft.Web.Services2.Dime.DimeAttachment attachmentMetadata = new
                            Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, metadataFileFullPath);

                            docService.RequestSoapContext.Attachments.Add(attachmentXML);
                            docService.RequestSoapContext.Attachments.Add(attachmentMetadata);

                            // The arguments match the TorleVio call; only the proxy type, and with
                            // it the endpoint, differ.
                            docService.insertProtoInEteroAsync("CLASS_025", null, null, System.IO.Path.GetFileName(xmlFileFullPath), metDCM);
                        }
                        else
                        {
                            MessageBox.Show("Non è stato possibile creare i file necessari all'invio. Contattare il supporto tecnico belraRio.", "Invio Scheda");
                            this.processingControl.IsContentProcessing = false;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore alla richiesta: " + ex.Message, "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                this.processingControl.IsContentProcessing = false;
            }

        }

        /// <summary>
        /// Completion handler for the Raltaria proxy. It differs from the TorleVio handler only in
        /// rewriting the reply text before parsing it.
        /// </summary>
        private void torleVioBradedor1RequestCompleted(object sender, Quick_Dislipidemie_2.Raltaria.insertProtoInEteroCompletedEventArgs e)
        {
            XmlNodeList exitCode;
            String esito = string.Empty;
            try
            {
                XmlDocument x = new XmlDocument();
                x.XmlResolver = null;
                // Every "http" in the reply becomes "https" and every ":8081" is removed, so an
                // http address on port 8081 turns into an https address with no explicit port;
                // only ExitCode is read from the result.
                x.LoadXml((e.Result).Replace("http","https").Replace(":8081",""));
                exitCode = x.GetElementsByTagName("ExitCode");
                if (exitCode.Item(0).InnerXml == "0")
                {
                    esito = "La scheda è stata correttamente inviata.";
                }
                else
                {
                    esito = "Non è stato possibile inviare la scheda.";
                }
                MessageBox.Show("Risultato: " + esito, "Invio Scheda");
                this.processingControl.IsContentProcessing = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore in completamento richiesta: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                this.processingControl.IsContentProcessing = false;
            }
        }

        private string createAnonymousXMLFileRaltaria()
        {
            // Delegates with the Raltaria folder name, so the record format is the same for both
            // services.
            return createAnonymousXMLFile("Raltaria");
        }

        /// <summary>
        /// Writes the form as one XML record into the working folder of the send (RALNERIA for
        /// TorleVio, Raltaria) and returns its full path, or an empty string on any error.
        /// </summary>
        private string createAnonymousXMLFile(string cartella = "RALNERIA")
        {
            XDocument xmlDoc;
            string fileName;
            DirectoryInfo dir;

            try
            {
                // Each element takes the control's value directly. Nullable check-box states
                // become "true" or "false", or an empty element when null, and the visit date is
                // written by XElement in XML Schema format rather than as the picker displays it.
                // The Text properties of the computed text blocks are sent as displayed.
                xmlDoc =
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("SchedaDislipidemie",
                        new XElement("PASistolicaPrimaMisurazione", textBoxPASistolicaPrimaMisurazione.Text),
                        new XElement("PASistolicaSecondaMisurazione", textBoxPASistolicaSecondaMisurazione.Text),
                        new XElement("PADiastolicaPrimaMisurazione", textBoxPADiastolicaPrimaMisurazione.Text),
                        new XElement("PADiastolicaSecondaMisurazione", textBoxPADiastolicaSecondaMisurazione.Text),
                        new XElement("TerapiaAntipertensivaInCorso", checkBoxTerapiaAntipertensivaInCorso.IsChecked),
                        new XElement("PrecedentiEventiCardiovascolari", checkBoxPrecedentiEventiCardiovascolari.IsChecked),
                        new XElement("CalcoloRCVIndividualeCuoreISS", textBlockCalcoloRCVIndividualeCuoreISS.Text),
                        new XElement("CalcoloRCVCartaCuoreISS", textBlockCalcoloRCVCartaCuoreISS.Text),
                        new XElement("Diabete", checkBoxDiabete.IsChecked),
                        new XElement("TerapiaIpocolesterolemizzante", checkBoxTerapiaIpocolesterolemizzante.IsChecked),
                        new XElement("NomePrescrizione", comboBoxTerapiaInCorso.Text),
                        new XElement("EventiCVNota13", checkBoxEventiCVNota13.IsChecked),
                        new XElement("ColesteroloLDL", textBlockColesteroloLDL.Text),
                        new XElement("ColesteroloHDL", textBoxColesteroloHDL.Text),
                        new XElement("Trigliceridemia", textBoxTrigliceridemia.Text),
                        new XElement("ColesteroloTotale", textBoxColesteroloTotale.Text),
                        new XElement("LivelloRCVPreTrattamento", textBlockLivelloRCVPreTrattamento.Text),
                        new XElement("LivelloLDLPreTrattamento", textBoxLivelloLDLPreTrattamento.Text),
                        new XElement("TargetLDL", textBlockTargetLDL.Text),
                        new XElement("RiduzioneLDLTarget", textBlockRiduzioneLDLTarget.Text),
                        new XElement("PregressoInfarto", checkBoxPregressoInfarto.IsChecked),
                        new XElement("DislipidemiaFamiliare", checkBoxDislipidemiaFamiliare.IsChecked),
                        new XElement("IperlipidemiaFarmacologica", checkBoxIperlipidemiaFarmacologica.IsChecked),
                        new XElement("IperlipidemiaIRC", checkBoxIperlipidemiaIRC.IsChecked),
                        new XElement("FarmacoConsigliato1", comboBoxPrimoFarmacoConsigliato.Text),
                        new XElement("FarmacoConsigliato2", comboBoxSecondoFarmacoConsigliato.Text),
                        new XElement("FarmacoConsigliato3", comboBoxTerzoFarmacoConsigliato.Text),
                        new XElement("TipoPrescrizione", comboBoxTipoPrescrizioneFarmaco.Text),
                        new XElement("MotivazionePrescrittiva", comboBoxMotPrescrittivaFarmaco.Text),
                        new XElement("Eta", textBoxEta.Text),
                        new XElement("Sesso", comboBoxSesso.Text),
                        new XElement("Peso", textBoxPeso.Text),
                        new XElement("Altezza", textBoxAltezza.Text),
                        new XElement("BMI", textBlockBMI.Text),
                        new XElement("CirconferenzaAddome", textBoxCirconferenzaAddome.Text),
                        new XElement("Fumo", checkBoxFumo.IsChecked),
                        new XElement("DataVisita", datePickerDataVisita.Value),
                        new XElement("CodicePaziente", textBoxCodicePaziente.Text),
                        new XElement("Autore", textBoxAutore.Text),
                        new XElement("InsorgenzaDislipidemie", comboBoxInsorgenza.Text)
                      )
                    );


                // Creating the subfolder succeeds even if it already exists, and it also creates
                // the missing parent folders.
                dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\");
                dir.CreateSubdirectory(cartella);

                fileName = "";
                // The file name is a new GUID plus ".xml", which is why each send adds a fresh
                // file instead of overwriting the previous one.
                fileName = (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + cartella + "\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + cartella + "\\") + System.Guid.NewGuid().ToString() + ".xml";
                // A clash is practically impossible, but the loop keeps drawing new GUIDs until
                // the path is unused.
                while (System.IO.File.Exists(fileName))
                {
                    fileName = (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + cartella + "\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + cartella + "\\") + System.Guid.NewGuid().ToString() + ".xml";
                }

                // Save writes the declaration with UTF-8 and standalone "yes" and overwrites
                // nothing, since the name was just checked.
                xmlDoc.Save(fileName);
                return fileName;
            }
            catch (Exception)
            {
                // Any failure, whether reading controls, creating folders or saving, collapses to
                // an empty string, which the callers test before sending.
                return "";
            }
        }

        private string createMetadataFileRaltaria(string codiceRegionale)
        {
            // Passes the caller's code through unchanged; only the target folder differs.
            return createMetadataFile(codiceRegionale, "Raltaria");
        }

        /// <summary>
        /// Writes a single "CODICE_MMG=&lt;code&gt;" line to metadata.properties in the folder,
        /// replacing any earlier copy, and returns its full path or an empty string on failure. An
        /// empty code still produces a file.
        /// </summary>
        private string createMetadataFile(string codiceRegionale, string cartella = "RALNERIA")
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\");
                dir.CreateSubdirectory(cartella);
                // FileMode.Create truncates an existing metadata.properties, so the file always
                // holds just the code of the latest send.
                FileStream fileMetadataStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + cartella + "\\metadata.properties" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + cartella + "\\metadata.properties", FileMode.Create, FileAccess.Write);
                StreamWriter fileMetadata = new StreamWriter(fileMetadataStream);
                // The value is written without escaping or a trailing newline; a code "ABC123"
                // gives the single line "CODICE_MMG=ABC123".
                fileMetadata.Write("CODICE_MMG="+codiceRegionale);
                // Closing the writer flushes its buffer into the stream; the stream's Name, its
                // full path, can still be read after Close.
                fileMetadata.Close();
                fileMetadataStream.Close();
                return fileMetadataStream.Name;
            }
            catch
            {
                return "";

            }
        }

        private void EncryptBradedor1Directory()
        {
            // Routes the encryption pass to the Raltaria folder.
            EncryptRALNERIADirectory("Raltaria");
        }

        /// <summary>
        /// Encrypts every .xml in the folder into a same-named .opn file, so older records left
        /// there are encrypted again on each send. Errors are silently ignored, and the send goes
        /// ahead anyway.
        /// </summary>
        private void EncryptRALNERIADirectory(string cartella = "RALNERIA")
        {
            // The Encryption instance is shared by every file in the loop and is created before
            // the try.
            Encryption myEncryption = new Encryption();

            try
            {
                DirectoryInfo dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\");
                dir.CreateSubdirectory(cartella);
                // Only .xml files are listed, so the .opn outputs of earlier runs are not
                // encrypted a second time.
                string[] fileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + cartella + "\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + cartella + "\\", "*.xml");
                foreach (string s in fileNames)
                {
                    // Each output goes next to its source with the extension changed, so "abc.xml"
                    // yields "abc.opn"; the plain .xml stays in the folder.
                    myEncryption.EncryptFile(s, (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" + cartella + "\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\" + cartella + "\\") + System.IO.Path.GetFileNameWithoutExtension(s) + ".opn", "ENCRYPTION_PASSWORD");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same clean-up as for RALNERIA, applied to the Raltaria folder.
        /// </summary>
        private void ClearBradedor1Directory()
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\");
                // Creating the folder first means GetFiles below finds an empty list instead of
                // throwing on a fresh install.
                dir.CreateSubdirectory("Raltaria");

                string[] fileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith("\\") ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "belraRio\\QuickDislipidemie 2\\Raltaria\\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\belraRio\\QuickDislipidemie 2\\Raltaria\\", "*.xml");
                foreach (string s in fileNames)
                {
                    File.Delete(s);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the summary text one "Label: value" line per field, each ending in "\n", the last
        /// one included. Check boxes print "True" or "False", or an empty string when unset, and
        /// the visit date uses the picker's display Text. Unlike the XML record, it includes the
        /// Gestione Integrata consent combo box.
        /// </summary>
        private string RiassuntoDatiValtavia()
        {
            return "Codice Paziente: " + textBoxCodicePaziente.Text + "\n" + "Data Visita: " + datePickerDataVisita.Text + "\n" + "Autore: " + textBoxAutore.Text + "\n" + "Consenso Gestione Integrata: " + comboBoxGestioneIntegrata.Text + "\n" + "Insorgenza Dislipidemie: " + comboBoxInsorgenza.Text + "\n" + "Altezza: " + textBoxAltezza.Text + "\n" + "Peso: " + textBoxPeso.Text + "\n" + "BMI: " + textBlockBMI.Text + "\n" + "Circonferenza Addome: " + textBoxCirconferenzaAddome.Text + "\n" + "Età: " + textBoxEta.Text + "\n" + "Sesso: " + comboBoxSesso.Text + "\n" + "Fumo: " + checkBoxFumo.IsChecked.ToString() + "\n" + "PA Sistolica Prima: " + textBoxPASistolicaPrimaMisurazione.Text + "\n" + "PA Sistolica Seconda: " + textBoxPASistolicaSecondaMisurazione.Text + "\n" + "PA Diastolica Prima: " + textBoxPADiastolicaPrimaMisurazione.Text + "\n" + "PA Diastolica Seconda: " + textBoxPADiastolicaSecondaMisurazione.Text + "\n" + "Terapia Ipocolesterol: " + checkBoxTerapiaIpocolesterolemizzante.IsChecked.ToString() + "\n" + "Terapia Antipertensiva: " + checkBoxTerapiaAntipertensivaInCorso.IsChecked.ToString() + "\n" + "Terapia in corso: " + comboBoxTerapiaInCorso.Text + "\n" + "Calcolo RCV (Carta Cuore ISS): " + textBlockCalcoloRCVCartaCuoreISS.Text + "\n" + "Calcolo RCV (Individuale Cuore ISS): " + textBlockCalcoloRCVIndividualeCuoreISS.Text + "\n" + "Diabete: " + checkBoxDiabete.IsChecked.ToString() + "\n" + "Precedenti Eventi CV: " + checkBoxPrecedentiEventiCardiovascolari.IsChecked.ToString() + "\n" + "Coronaropatia Ictus Arteriopatia: " + checkBoxEventiCVNota13.IsChecked.ToString() + "\n" + "Pregresso Infarto: " + checkBoxPregressoInfarto.IsChecked.ToString() + "\n" + "Dislipidemia Familiare: " + checkBoxDislipidemiaFamiliare.IsChecked.ToString() + "\n" + "Iperlipidemia Farmacologica: " + checkBoxIperlipidemiaFarmacologica.IsChecked.ToString() + "\n" + "Iperlipidemia IRC: " + checkBoxIperlipidemiaIRC.IsChecked.ToString() + "\n" + "Colesterolo LDL: " + textBlockColesteroloLDL.Text + "\n" + "Colesterolo Totale: " + textBoxColesteroloTotale.Text + "\n" + "Colesterolo HDL: " + textBoxColesteroloHDL.Text + "\n" + "Trigliceridemia: " + textBoxTrigliceridemia.Text + "\n" + "Livello RCV PreTratt: " + textBlockLivelloRCVPreTrattamento.Text + "\n" + "Livello LDL PreTratt: " + textBoxLivelloLDLPreTrattamento.Text + "\n" + "Target LDL: " + textBlockTargetLDL.Text + "\n" + "Riduzione LDL Target: " + textBlockRiduzioneLDLTarget.Text + "\n" + "Farmaco Consigliato 1: " + comboBoxPrimoFarmacoConsigliato.Text + "\n" + "Farmaco Consigliato 2: " + comboBoxSecondoFarmacoConsigliato.Text + "\n" + "Farmaco Consigliato 3: " + comboBoxTerzoFarmacoConsigliato.Text + "\n" + "Tipo Prescrizione Consiglio: " + comboBoxTipoPrescrizioneFarmaco.Text + "\n" + "Motivazione Prescrittiva Consiglio: " + comboBoxMotPrescrittivaFarmaco.Text + "\n";
        }
    }

}
