/*
 * Exports visit records for audit and sends them to a remote document service. The records come
 * from elencoPazienti, filtered by the author chosen in comboBoxFiltroAutori unless that is
 * "Tutti". A send runs in this order: credential dialog, client certificate, anonymous XML file,
 * metadata file, encryption of the Raltaria folder, asynchronous insertProtoInEtero call. The
 * completion handler then reads the reply's ExitCode. processingControl shows the busy state and
 * wsCredentials holds the login data for the whole run. Separately, a text summary and a richer
 * XML export add prescribed drugs and can include personal fields, and they use the same filters.
 */
using System;
using System.Windows;
using System.IO;
using System.Xml.Linq;
using System.Linq;

namespace Quick_Dislipidemie_2
{

    public partial class Audit : Window
    {
        /// <summary>
        /// Builds the Raltaria XML from the visit records, filtered by the selected author unless
        /// "Tutti" is chosen. It writes the file under a fresh GUID name and returns its full path.
        /// </summary>
        private string createAnonymousXMLFileRaltaria()
        {
            // Any exception while building or saving ends in an empty string, which
            // InviaSchedeAuditDMS takes as a failed export.
            try
            {
                // The Italian culture is used only to format DataVisita below.
                System.Globalization.CultureInfo MyCultureInfo = new System.Globalization.CultureInfo("it-IT");

                // With no matching records the root stays empty, and the file is still saved and
                // sent.
                XElement response = new XElement("SchedeDislipidemie");
                // The query is lazy, so the author filter reads the combo box text when the
                // foreach runs. Records come out newest visit first.
                var scheda_visita = elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Select(scheda => new Assistito(scheda)).Where(scheda => scheda.Autore == comboBoxFiltroAutori.Text).OrderByDescending(scheda => scheda.DataVisita);

                // Without this branch, "Tutti" would match only records whose Autore is literally
                // "Tutti". The replacement query keeps the same newest-first order but has no
                // filter.
                if(comboBoxFiltroAutori.Text=="Tutti")
                    scheda_visita = elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Select(scheda => new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita);

                // Each record becomes one SchedaDislipidemie element under the root, in visit-date
                // order.
                foreach (Assistito scheda in scheda_visita)
                {
                    // Element names and their order define the Raltaria record layout. Renaming
                    // or reordering them changes the exported file format.
                    XElement elementScheda = new XElement("SchedaDislipidemie",
                     new XElement("PASistolicaPrimaMisurazione", scheda.PASString),
                     new XElement("PASistolicaSecondaMisurazione", scheda.PAS2String),
                     new XElement("PADiastolicaPrimaMisurazione", scheda.PADString),
                     new XElement("PADiastolicaSecondaMisurazione", scheda.PAD2String),
                     new XElement("TerapiaAntipertensivaInCorso", scheda.TerapiaIpertensiva.ToString()),
                     new XElement("PrecedentiEventiCardiovascolari", scheda.PrecedentiEventiCardiovascolari.ToString()),
                     new XElement("CalcoloRCVIndividualeCuoreISS", scheda.RCVIndividualeString),
                     new XElement("CalcoloRCVCartaCuoreISS", scheda.RCVCartaString),
                     new XElement("Diabete", scheda.Diabete),
                     new XElement("TerapiaIpocolesterolemizzante", scheda.TerapiaIpocolesterolemizzante.ToString()),
                     new XElement("NomePrescrizione", scheda.TerapiaInCorso),
                     new XElement("EventiCVNota13", scheda.Coronopatia.ToString()),
                     new XElement("ColesteroloLDL", scheda.ColesteroloLDLString),
                     new XElement("ColesteroloHDL", scheda.ColesteroloHDLString),
                     new XElement("Trigliceridemia", scheda.TrigliceridemiaString),
                     new XElement("ColesteroloTotale", scheda.ColesteroloTotaleString),
                     new XElement("LivelloRCVPreTrattamento", scheda.RCVPreTrattamento),
                     new XElement("LivelloLDLPreTrattamento", scheda.CLDLPreTrattamentoString),
                     new XElement("TargetLDL", scheda.TargetLDLString),
                     new XElement("RiduzioneLDLTarget", scheda.RidCLDLTargetString),
                     new XElement("PregressoInfarto", scheda.PregressoInfartoEventiCVNota13),
                     new XElement("DislipidemiaFamiliare", scheda.DislipidemiaFamiliare),
                     new XElement("IperlipidemiaFarmacologica", scheda.IperlipidemiaFarmacologica),
                     new XElement("IperlipidemiaIRC", scheda.IperlipidemiaIRC),
                     new XElement("FarmacoConsigliato1", scheda.FarmacoConsigliato1),
                     new XElement("FarmacoConsigliato2", scheda.FarmacoConsigliato2),
                     new XElement("FarmacoConsigliato3", scheda.FarmacoConsigliato3),
                     new XElement("TipoPrescrizioneConsiglio", scheda.TipoPrescrizione),
                     new XElement("MotivazionePrescrittivaConsiglio", scheda.MotivazionePrescrittiva),
                     new XElement("Eta", scheda.EtaString),
                     new XElement("Sesso", scheda.Sesso),
                     new XElement("Peso", scheda.PesoString),
                     new XElement("Altezza", scheda.AltezzaString),
                     new XElement("BMI", scheda.BMIString),
                     new XElement("CirconferenzaAddome", scheda.CirconferenzaAddomeString),
                     new XElement("Fumo", scheda.Fumo.ToString()),
                     new XElement("DataVisita", (scheda.DataVisita).ToString("yyyy-MM-dd", MyCultureInfo) + "T00:00:00"),
                     new XElement("CodicePaziente", scheda.CodicePaziente), 
                     new XElement("Autore", scheda.Autore),
                     new XElement("InsorgenzaDislipidemie",scheda.InsorgenzaDislipidemie)
                    );

                    // Elements stay in the order they are added, so the file lists visits newest
                    // first.
                    response.Add(elementScheda);
                }
                // Save honours the declaration, so the file is written as UTF-8.
                var xmlDocument = new XDocument(
                                          new XDeclaration("1.0", "utf-8", "yes"),
                                          response);

                // The Personal folder path may or may not end in a backslash. The ternary inserts
                // one only when missing, so both forms give the same base folder.
                DirectoryInfo landingFolder = new DirectoryInfo((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\");
                // CreateSubdirectory does nothing when Raltaria already exists, so repeated
                // exports reuse the folder.
                landingFolder.CreateSubdirectory("Raltaria");
                // The name is built in full each time from the same folder-joining rule used for
                // landingFolder.
                string nomeFile = "";
                // A GUID name gives each export its own file in Raltaria, instead of one fixed
                // name that each send would replace.
                nomeFile = ((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Raltaria\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Raltaria\") + Guid.NewGuid().ToString() + ".xml";
                // A new GUID is drawn until the name is unused, so an earlier export in Raltaria
                // is never overwritten.
                while (File.Exists(nomeFile))
                {
                    // This is the same expression as above with a fresh GUID, so only the GUID
                    // part changes between tries.
                    nomeFile = ((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Raltaria\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Raltaria\") + Guid.NewGuid().ToString() + ".xml";
                }
                // If Raltaria could not be created, Save throws, and the catch below returns an
                // empty path.
                xmlDocument.Save(nomeFile);
                // The full path is attached as a DIME part, and its bare file name is passed as
                // the document name in the service call.
                return nomeFile;
            }
            catch (Exception)
            {
                // An empty string is the only failure signal. The caller checks for it rather than
                // for null.
                return "";
            }
        }
        /// <summary>
        /// Writes the CODICE_MMG line into Raltaria\metadata.properties and returns that file's
        /// path.
        /// </summary>
        private string createMetadataFileRaltaria(string codiceRegionale)
        {
            // Any IO failure gives an empty string, and the send then stops with an error message.
            try
            {
                // creo la directory raltaria
                DirectoryInfo landingFolder = new DirectoryInfo((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\");
                // The folder must exist before the FileStream opens, because FileMode.Create does
                // not create missing directories.
                landingFolder.CreateSubdirectory("Raltaria");

                // FileMode.Create truncates an existing metadata.properties, so each send
                // overwrites the previous metadata rather than appending.
                FileStream fileStreamFile = new System.IO.FileStream((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Raltaria\metadata.properties" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Raltaria\metadata.properties", FileMode.Create, FileAccess.Write);
                // The line is written without a trailing newline, so the file holds exactly one
                // key=value pair.
                StreamWriter sw = new StreamWriter(fileStreamFile);
                //scrivere il codice regionale
                sw.Write("CODICE_MMG=" + codiceRegionale);
                // Closing the writer flushes the buffered text to the stream. Skipping the close
                // could leave the file empty.
                sw.Close();
                fileStreamFile.Close();
                // Name still returns the full path passed to the constructor after the stream is
                // closed.
                return fileStreamFile.Name;
            }
            catch
            {
                // The bare catch also covers the case where codiceRegionale is null: the
                // concatenation then just yields "CODICE_MMG=".
                return "";
            }

        }
        /// <summary>
        /// Encrypts every XML file currently in the Raltaria folder. Exceptions are swallowed, so
        /// a failure partway leaves some files encrypted and others not, with no signal to the
        /// caller.
        /// </summary>
        private void EncryptBradedor1Directory()
        {
            // One Encryption instance is reused for every file in the folder.
            Encryption en = new Encryption();
            try
            {
                // GUID-named exports from earlier sends stay in the folder, so every call encrypts
                // all of them again, not only the file just written.
                string[] fileArray = Directory.GetFiles((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Raltaria\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Raltaria\", "*.xml");
                foreach (string nomeFile in fileArray)
                {
                    // Each output goes next to its source with the same base name and a .opn
                    // extension, for example abc.xml becomes abc.opn. The source .xml is not
                    // removed here.
                    en.EncryptFile(nomeFile, ((Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\")) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\Raltaria\" : Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\Raltaria\") + Path.GetFileNameWithoutExtension(nomeFile) + ".opn", "ENCRYPTION_PASSWORD");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A new service proxy is created on each click, so Completed handlers never pile up across
        /// sends.
        /// </summary>
        private void menuItemSpedisciSchedeAuditTorleVio_Click(object sender, RoutedEventArgs e)
        {
            var docService = new Quick_Dislipidemie_2.it.torlevio.www.DMSDocService();
            // The endpoint URL comes from application settings, so it can be changed without
            // rebuilding.
            docService.Url = Properties.Settings.Default.Quick_Dislipidemie_2_it_torlevio_www_DMSDocService;
            // The result is passed as a lambda so that esito.Result is read inside the completion
            // handler's try. A failed async call throws when Result is read, and that error is
            // shown there instead of escaping the event.
            docService.insertProtoInEteroCompleted += (s, esito) => InvioSchedeAuditDMSCompleted(() => esito.Result);
            // The handler must be subscribed before the async call starts, otherwise a fast
            // completion could be missed.
            InviaSchedeAuditDMS(new Credentials_TorleVio(), docService, "torlevio.p12", docService.insertProtoInEteroAsync);
        }

        private void menuItemSpedisciSchedeAuditTorleVioRaltaria_Click(object sender, RoutedEventArgs e)
        {
            // This handler has the same flow as the one above but a different proxy type, settings
            // entry, credentials window and certificate file.
            var docService = new Quick_Dislipidemie_2.Raltaria.DMSDocService();
            docService.Url = Properties.Settings.Default.Quick_Dislipidemie_2_Raltaria_DMSDocService;
            // This is the same deferred Result read as in the other handler.
            docService.insertProtoInEteroCompleted += (s, esito) => InvioSchedeAuditDMSCompleted(() => esito.Result);
            InviaSchedeAuditDMS(new Credentials_Raltaria(), docService, "belrario.p12", docService.insertProtoInEteroAsync);
        }

        /// <summary>
        /// Sends the audit records to a document service as Window1 sends one record: after the
        /// login, the anonymous records and the metadata are written to the Raltaria folder, the
        /// folder is encrypted, and both files go out as DIME attachments of insertProtoInEtero.
        /// </summary>
        private void InviaSchedeAuditDMS(Window credenziali, Microsoft.Web.Services2.WebServicesClientProtocol docService, string certificato, Action<string, string, string, string, string[]> insertProtoInEteroAsync)
        {
            // Failures before the async call starts, such as a missing certificate file, are
            // caught below, and the busy state is reset there.
            try
            {
                // A cancelled or closed dialog returns false or null, and then nothing is built or
                // sent.
                if (credenziali.ShowDialog() == true)
                {
                    // The certificate file is loaded from the application's base directory. A
                    // missing or unreadable file throws and lands in the catch.
                    docService.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate2(AppDomain.CurrentDomain.BaseDirectory + certificato, "CERTIFICATE_PASSWORD"));
                    docService.UserAgent = "belraRio srl";
                    // This is a process-wide setting. Request bodies are sent at once without
                    // waiting for an HTTP 100-Continue reply, and it affects every later request
                    // in the app.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    // From here the busy flag is cleared either below on failure or in
                    // InvioSchedeAuditDMSCompleted.
                    processingControl.IsContentProcessing = true;

                    // The files must exist before EncryptBradedor1Directory runs, because it only
                    // sees the .xml files already in the folder.
                    string xmlFileFullPath = createAnonymousXMLFileRaltaria();
                    // wsCodiceMMG is read from wsCredentials at this point and written as
                    // CODICE_MMG.
                    string metadataFileFullPath = createMetadataFileRaltaria(wsCredentials.wsCodiceMMG);
                    // Encryption runs even when one of the two files failed to build. Its outcome
                    // does not affect the check below.
                    EncryptBradedor1Directory();

                    // Both paths must be non-empty. If either file is missing, nothing is sent.
                    if (xmlFileFullPath != "" && metadataFileFullPath != "")
                    {
                        // The attachment order here matches the file-name arguments of the call
                        // below: the records file first, then the metadata.
                        docService.RequestSoapContext.Attachments.Add(new Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, xmlFileFullPath));
                        docService.RequestSoapContext.Attachments.Add(new Microsoft.Web.Services2.Dime.DimeAttachment("text/xml", Microsoft.Web.Services2.Dime.TypeFormat.MediaType, metadataFileFullPath));
                        // The call returns at once. The reply arrives through the Completed event
                        // wired by the menu handler. The last argument names the metadata
                        // attachment by its fixed file name.
                        insertProtoInEteroAsync("CLASS_025", null, null, Path.GetFileName(xmlFileFullPath), new string[] { "metadata.properties" });
                    }
                    else
                    {
                        // The busy state is cleared here because no async call will run to clear
                        // it.
                        MessageBox.Show("Non è stato possibile creare i file necessari all'invio. Contattare il supporto tecnico belraRio.", "Invio Schede Audit");
                        processingControl.IsContentProcessing = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions here come from dialog, certificate or setup failures, not from the
                // service reply.
                MessageBox.Show("Errore alla richiesta: " + ex.Message, "Errore");
                // The stored username and code are emptied, so a later attempt does not reuse
                // them.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                // The busy state is cleared because no completion event will follow this failure.
                processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Reads the ExitCode of the service reply: only "0" means the records were received.
        /// </summary>
        private void InvioSchedeAuditDMSCompleted(Func<string> risultato)
        {
            // Every failure path, including a bad reply, ends in the catch. The busy state is
            // cleared after it in all cases.
            try
            {
                System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                // Without a resolver, parsing the reply fetches no external DTDs or entities.
                x.XmlResolver = null;
                // Calling risultato reads the async Result here. A transport or SOAP error throws
                // at this point and is handled by the catch.
                x.LoadXml(risultato());
                // Only the first ExitCode element counts. A reply without one makes Item(0) null,
                // which throws and is reported as an error.
                if (x.GetElementsByTagName("ExitCode").Item(0).InnerXml == "0")
                    MessageBox.Show("Risultato: le schede sono state correttamente inviate.", "Invio Schede Audit");
                else
                    MessageBox.Show("Risultato: non è stato possibile inviare le schede.", "Invio Schede Audit");
            }
            catch (Exception ex)
            {
                // When the async Result throws, it wraps the real cause, so the inner message is
                // preferred when present.
                MessageBox.Show("Errore in completamento richiesta: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
            }
            // This runs after both the success and the error branch, so the busy indicator always
            // stops once a reply is handled.
            processingControl.IsContentProcessing = false;
        }
        /*  end Bradedor*/

        /*  inizio codice daldevo 3 per export dati */

        private string RiassuntoDatiValtavia()
        {
            // Builds a plain-text listing of the records the Valtavia XML export would contain.
            // The catch returns whatever was built before an error.
            string riassunto = string.Empty;
            // Records without a CodiceFiscale element, or with an empty one, are dropped before
            // the author filter.
            try
            {
                //carico dati
                var scheda_visita = elencoPazienti.Elements("SchedeDislipidemie")
                        .Elements("SchedaDislipidemie")
                        .Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value != string.Empty)
                        .Select(scheda => new AssistitoConFarmaci(scheda))
                        .Where(scheda => scheda.Autore == comboBoxFiltroAutori.Text)
                        .OrderByDescending(scheda => scheda.DataVisita);

                // "Tutti" lifts the author filter only. The CodiceFiscale filter still applies, so
                // this count matches the records CreaSchedeAuditDislipidemieXMLValtavia would
                // emit.
                if (comboBoxFiltroAutori.Text == "Tutti")
                {
                    // This is the same pipeline without the author filter, so the CodiceFiscale
                    // rule still holds.
                    scheda_visita = elencoPazienti.Elements("SchedeDislipidemie")
                        .Elements("SchedaDislipidemie")
                        .Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value != string.Empty)
                        .Select(scheda => new AssistitoConFarmaci(scheda))
                        .OrderByDescending(scheda => scheda.DataVisita);
                }
               
                // Count() runs the query once and the foreach runs it again, so each record is
                // parsed twice.
                riassunto += "Totale Schede Spedite: " + scheda_visita.Count().ToString()+"\n----------------------------------\n\n";
                // Each record adds one block of "label: value" lines, in a fixed field order.
                foreach (AssistitoConFarmaci scheda in scheda_visita)
                {
                    // Every block ends with a newline before the separator line.
                    riassunto += "Codice Paziente: " + scheda.CodicePaziente +
                                                        "\nConsenso Gestione Integrata: " + scheda.ConsensoInformato +
                                                        "\nInsorgenza Dislipidemie: "+scheda.InsorgenzaDislipidemie+
                                                        "\nData Visita: "+scheda.DataVisitaString+
                                                        "\nAutore: "+scheda.Autore+
                                                        "\nAltezza: "+scheda.AltezzaString+
                                                        "\nPeso: "+scheda.PesoString+
                                                        "\nBMI: "+scheda.BMIString+
                                                        "\nCirconferenza Addome: "+scheda.CirconferenzaAddomeString+
                                                        "\nEtà: "+scheda.EtaString+
                                                        "\nSesso: "+scheda.Sesso+
                                                        "\nFumo: "+scheda.Fumo.ToString()+
                                                        "\nPA Sistolica Prima: "+scheda.PASString+
                                                        "\nPA Sistolica Seconda: "+scheda.PAS2String+
                                                        "\nPA Diastolica Prima: "+scheda.PADString+
                                                        "\nPA Diastolica Seconda: "+scheda.PAD2String+
                                                        "\nTerapia Ipocolesterol: "+scheda.TerapiaIpocolesterolemizzante.ToString()+
                                                        "\nTerapia Antipertensiva: "+scheda.TerapiaIpertensiva.ToString()+
                                                        "\nTerapia in corso: "+scheda.TerapiaInCorso+
                                                        "\nCalcolo RCV (Carta Cuore ISS): "+scheda.RCVCartaString+
                                                        "\nCalcolo RCV (Individuale Cuore ISS): "+scheda.RCVIndividualeString+
                                                        "\nDiabete: "+scheda.Diabete+
                                                        "\nPrecedenti Eventi CV: "+scheda.PrecedentiEventiCardiovascolari.ToString()+
                                                        "\nCoronaropatia Ictus Arteriopatia: "+scheda.Coronopatia.ToString()+
                                                        "\nPregresso Infarto: "+scheda.PregressoInfartoEventiCVNota13+
                                                        "\nDislipidemia Familiare: "+scheda.DislipidemiaFamiliare+
                                                        "\nIperlipidemia Farmacologica: "+scheda.IperlipidemiaFarmacologica+
                                                        "\nIperlipidemia IRC: "+scheda.IperlipidemiaIRC+
                                                        "\nColesterolo LDL: "+scheda.ColesteroloLDLString+
                                                        "\nColesterolo Totale: "+scheda.ColesteroloTotaleString+
                                                        "\nColesterolo HDL: "+scheda.ColesteroloHDLString+
                                                        "\nTrigliceridemia: "+scheda.TrigliceridemiaString+
                                                        "\nLivello RCV PreTratt: "+scheda.RCVPreTrattamento+
                                                        "\nLivello LDL PreTratt: "+scheda.CLDLPreTrattamentoString+
                                                        "\nTarget LDL: "+scheda.TargetLDLString+
                                                        "\nRiduzione LDL Target: "+scheda.RidCLDLTargetString+
                                                        "\nFarmaco Consigliato 1: "+scheda.FarmacoConsigliato1+
                                                        "\nFarmaco Consigliato 2: "+scheda.FarmacoConsigliato2+
                                                        "\nFarmaco Consigliato 3: "+scheda.FarmacoConsigliato3+
                                                        "\nTipo Prescrizione Consiglio: "+scheda.TipoPrescrizione+
                                                        "\nMotivazione Prescrittiva Consiglio: "+scheda.MotivazionePrescrittiva +
                                                        "\n";
                    // The dashed line separates record blocks. The header above uses a shorter
                    // dash line.
                    riassunto += "---------------------------------------------------------\n";
                }
            }
            catch
            {
                
            }
            // If an exception hit partway, the text already built is returned, down to an empty
            // string.
            return riassunto;
        }
        /* fine codice riassunto daldevo 3 */
        /*  inizio codilce xml esportazione dati*/
        private XDocument CreaSchedeAuditDislipidemieXMLValtavia(bool anonima)
        {
            // Builds the full export with each record's drugs. The anonima flag leaves out
            // personal fields. The root is created outside the try so that a document, possibly
            // partial or empty, is always returned.
            XElement response = new XElement("SchedeDislipidemie");
            try
            {
                // These are the same filters as in RiassuntoDatiValtavia, so the summary's count
                // matches the records emitted here.
                var scheda_visita = elencoPazienti.Elements("SchedeDislipidemie")
                        .Elements("SchedaDislipidemie")
                        .Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value != string.Empty)
                        .Select(scheda => new AssistitoConFarmaci(scheda))
                        .Where(scheda => scheda.Autore == comboBoxFiltroAutori.Text)
                        .OrderByDescending(scheda => scheda.DataVisita);

                // "Tutti" lifts only the author filter.
                if (comboBoxFiltroAutori.Text == "Tutti")
                {
                    scheda_visita = elencoPazienti.Elements("SchedeDislipidemie")
                        .Elements("SchedaDislipidemie")
                        .Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value != string.Empty)
                        .Select(scheda => new AssistitoConFarmaci(scheda))
                        .OrderByDescending(scheda => scheda.DataVisita);
                }
               
                // Each record yields one SchedaDislipidemie element, in newest-visit-first order.
                foreach (AssistitoConFarmaci scheda in scheda_visita)
                {
                    // An empty Farmaci element is still emitted when a record has no drugs, so the
                    // element is always present.
                    XElement farmaci = new XElement("Farmaci");
                    // A null Farmaci collection is treated like an empty one.
                    if (scheda.Farmaci != null)
                    {
                        foreach (object f in scheda.Farmaci)
                        {
                            // Entries that are not Farmaco are skipped, so they do not appear in
                            // the output.
                            if (f is Farmaco)
                            {
                                // The prescription date is written as a date only, with no time
                                // part, using the current culture's calendar.
                                XElement farmaco = new XElement("Farmaco",
                                    new XElement("data_prescrizione", ((Farmaco)f).DataPrescrizioneDateTime.ToString("yyyy-MM-dd")),
                                    new XElement("nome_prescrizione", ((Farmaco)f).NomePrescrizione),
                                    new XElement("nome_principio_attivo", ((Farmaco)f).NomePrincipioAttivo),
                                    new XElement("codice_atc_significativo", ((Farmaco)f).CodiceATCSignificativo),
                                    new XElement("farmaco_continuativo", ((Farmaco)f).FarmacoContinuativo),
                                    new XElement("tipo_concessione", ((Farmaco)f).TipoConcessione),
                                    new XElement("quantita", ((Farmaco)f).Quantita),
                                    new XElement("prezzo", ((Farmaco)f).Prezzo));


                                //aggiunta a lista
                                farmaci.Add(farmaco);
                            }
                        }
                    }
                    // The leading elements follow the same layout as the Raltaria export. This
                    // version adds Note, Farmaci and ConsensoGestioneIntegrata. When anonima is
                    // true, the conditionals give null, which XElement ignores, so Cognome, Nome,
                    // CodiceFiscale and Telefono are left out entirely rather than written empty.
                    // DataVisita is passed as a DateTime, so LINQ to XML writes it in XML dateTime
                    // form, not the fixed midnight text of the Raltaria export.
                    XElement scheda_dislipidemie = new XElement("SchedaDislipidemie",
                     new XElement("PASistolicaPrimaMisurazione",  scheda.PASString),
                     new XElement("PASistolicaSecondaMisurazione", scheda.PAS2String),
                     new XElement("PADiastolicaPrimaMisurazione", scheda.PADString),
                     new XElement("PADiastolicaSecondaMisurazione", scheda.PAD2String),
                     new XElement("TerapiaAntipertensivaInCorso", scheda.TerapiaIpertensiva.ToString()),
                     new XElement("PrecedentiEventiCardiovascolari", scheda.PrecedentiEventiCardiovascolari.ToString()),
                     new XElement("CalcoloRCVIndividualeCuoreISS", scheda.RCVIndividualeString),
                     new XElement("CalcoloRCVCartaCuoreISS", scheda.RCVCartaString),
                     new XElement("Diabete", scheda.Diabete),
                     new XElement("TerapiaIpocolesterolemizzante", scheda.TerapiaIpocolesterolemizzante.ToString()),
                     new XElement("NomePrescrizione", scheda.TerapiaInCorso),
                     new XElement("EventiCVNota13", scheda.Coronopatia.ToString()),
                     new XElement("ColesteroloLDL", scheda.ColesteroloLDLString),
                     new XElement("ColesteroloHDL", scheda.ColesteroloHDLString),
                     new XElement("Trigliceridemia", scheda.TrigliceridemiaString),
                     new XElement("ColesteroloTotale", scheda.ColesteroloTotaleString),
                     new XElement("LivelloRCVPreTrattamento", scheda.RCVPreTrattamento),
                     new XElement("LivelloLDLPreTrattamento", scheda.CLDLPreTrattamentoString),
                     new XElement("TargetLDL", scheda.TargetLDLString),
                     new XElement("RiduzioneLDLTarget", scheda.RidCLDLTargetString),
                     new XElement("PregressoInfarto", scheda.PregressoInfartoEventiCVNota13),
                     new XElement("DislipidemiaFamiliare", scheda.DislipidemiaFamiliare),
                     new XElement("IperlipidemiaFarmacologica", scheda.IperlipidemiaFarmacologica),
                     new XElement("IperlipidemiaIRC", scheda.IperlipidemiaIRC),
                     new XElement("FarmacoConsigliato1", scheda.FarmacoConsigliato1),
                     new XElement("FarmacoConsigliato2", scheda.FarmacoConsigliato2),
                     new XElement("FarmacoConsigliato3", scheda.FarmacoConsigliato3),
                     new XElement("TipoPrescrizioneConsiglio", scheda.TipoPrescrizione),
                     new XElement("MotivazionePrescrittivaConsiglio", scheda.MotivazionePrescrittiva),
                     new XElement("Note", scheda.Note),
                     //farmaci
                     farmaci,
                     //info personali
                     (anonima) ? null : (new XElement("Cognome", scheda.Cognome)),
                     (anonima) ? null : (new XElement("Nome", scheda.Nome)),
                     new XElement("Eta", scheda.EtaString),
                     new XElement("Sesso", scheda.Sesso),
                     new XElement("Peso", scheda.PesoString),
                     new XElement("Altezza", scheda.AltezzaString),
                     new XElement("BMI", scheda.BMIString),
                     new XElement("CirconferenzaAddome", scheda.CirconferenzaAddomeString),
                     new XElement("Fumo", scheda.Fumo.ToString()),
                     new XElement("DataVisita", scheda.DataVisita),
                     (anonima) ? null : (new XElement("CodiceFiscale", scheda.CodiceFiscale)),
                     new XElement("CodicePaziente", scheda.CodicePaziente),
                     (anonima) ? null : (new XElement("Telefono", scheda.Telefono)),
                     new XElement("Autore", scheda.Autore),
                     new XElement("InsorgenzaDislipidemie", scheda.InsorgenzaDislipidemie),
                     new XElement("ConsensoGestioneIntegrata", scheda.ConsensoInformato)
                    );

                    // An exception inside the loop keeps the records already added, so the result
                    // can be a partial list.
                    response.Add(scheda_dislipidemie);
                }
            }
            catch
            {
            }
            // The declaration only takes effect when the document is saved. The string form below
            // leaves it out.
            var xmlDocument = new XDocument(
                                      new XDeclaration("1.0", "utf-8", "yes"),
                                      response);
            // Callers cannot tell a failed build from an empty selection, because both return a
            // document.
            return xmlDocument;
        }
        private string GetXmlStringValtavia()
        {
            // false keeps the personal fields, so this string holds names, fiscal codes and phone
            // numbers.
            XDocument xmlDocument = CreaSchedeAuditDislipidemieXMLValtavia(false);
            // DisableFormatting gives a single line with no indentation. XDocument.ToString does
            // not include the XML declaration.
            return xmlDocument.ToString(SaveOptions.DisableFormatting);
        }
        /*  fine codice xml esportazione dati*/
    }
}
