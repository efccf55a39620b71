/*
 * Builds an XML record of the dyslipidemia visit from the form controls and sends it to a web
 * service, at either the production or the test address kept in the settings. A menu click calls
 * SpedisciSchedaDislipidemieValtavia, which validates the form, shows the credentials dialog and a
 * summary for confirmation, then calls the service asynchronously with the XML from
 * GetXmlStringValtavia. Valtavia_CallSetDislipidemieCompleted then reports the result.
 * processingControl.IsContentProcessing is set just before the call and cleared when the call
 * completes or an exception is caught.
 */
using Quick_Dislipidemie_2.Valtavia;
using System;
using System.Windows;
using System.Xml.Linq;
using ExcelWriter = CarlosAg.ExcelXmlWriter;
using System.Net;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Window1
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Creates the new XML for Torino 3.
        /// </summary>
        /// <param name="anonima">if set to <c>true</c> [anonima].</param>
        /// <returns></returns>
        private XDocument CreaSchedaDislipidemieXMLValtavia(bool anonima)
        {
            // Only items of listFarmaci that are Farmaco are written, and other items are skipped;
            // an empty list gives an empty Farmaci element.
            XElement Farmaci = new XElement("Farmaci");
            foreach (var prescrizione in listFarmaci.Items)
            {
                if (prescrizione is Farmaco)
                {
                    // The prescription date uses a fixed year-month-day format with zero padding,
                    // independent of the culture; the other values are converted by XElement's own
                    // rules.
                    XElement elemFarmaco = new XElement("Farmaco", new object[] {
                                                                    new XElement("data_prescrizione", ((Farmaco)prescrizione).DataPrescrizioneDateTime.ToString("yyyy-MM-dd")),
                                                                    new XElement("nome_prescrizione", ((Farmaco)prescrizione).NomePrescrizione),
                                                                    new XElement("nome_principio_attivo", ((Farmaco)prescrizione).NomePrincipioAttivo),
                                                                    new XElement("codice_atc_significativo", ((Farmaco)prescrizione).CodiceATCSignificativo),
                                                                    new XElement("farmaco_continuativo", ((Farmaco)prescrizione).FarmacoContinuativo),
                                                                    new XElement("tipo_concessione", ((Farmaco)prescrizione).TipoConcessione),
                                                                    new XElement("quantita", ((Farmaco)prescrizione).Quantita),
                                                                    new XElement("prezzo", ((Farmaco)prescrizione).Prezzo)});
                    Farmaci.Add(elemFarmaco);
                }
            }

            // Elements appear in argument order. Checkbox IsChecked values are nullable booleans,
            // written as true or false, or as an empty element when unset. When anonima is true,
            // the surname, name, fiscal code and phone arguments are null, which XElement ignores,
            // so those elements are absent rather than empty. In that case Report takes
            // CreaReportAnonimo instead of CreaReport.
            XDocument docScheda = new XDocument(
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
                new XElement("Note", textBoxNote.Text),
                Farmaci,
                anonima ? null : new XElement("Cognome", textBoxCognome.Text),
                anonima ? null : new XElement("Nome", textBoxNome.Text),
                new XElement("Eta", textBoxEta.Text),
                new XElement("Sesso", comboBoxSesso.Text),
                new XElement("Peso", textBoxPeso.Text),
                new XElement("Altezza", textBoxAltezza.Text),
                new XElement("BMI", textBlockBMI.Text),
                new XElement("CirconferenzaAddome", textBoxCirconferenzaAddome.Text),
                new XElement("Fumo", checkBoxFumo.IsChecked),
                new XElement("DataVisita", datePickerDataVisita.Value),
                anonima ? null : new XElement("CodiceFiscale", textBoxCodiceFiscale.Text),
                new XElement("CodicePaziente", textBoxCodicePaziente.Text),
                anonima ? null : new XElement("Telefono", textBoxTelefono.Text),
                new XElement("Autore", textBoxAutore.Text),
                new XElement("InsorgenzaDislipidemie", comboBoxInsorgenza.Text),
                new XElement("ConsensoGestioneIntegrata", comboBoxGestioneIntegrata.Text),
                anonima ? new XElement("Report", CreaReportAnonimo()) : new XElement("Report", CreaReport()))
                );
            return (docScheda);
        }

        /// <summary>
        /// Gets the XML string for Torino 3.
        /// </summary>
        /// <returns></returns>
        private string GetXmlStringValtavia()
        {
            // Always builds the record with the personal fields included; DisableFormatting
            // serializes it on one line without indentation.
            XDocument docScheda = CreaSchedaDislipidemieXMLValtavia(false);
            return (docScheda.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>
        /// Handles the Click event of the menuItemSpedisciSchedaDislipidemieValtavia control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void menuItemSpedisciSchedaDislipidemieValtavia_Click(object sender, RoutedEventArgs e)
        {
            // The two menu items differ only in the service address read from the settings: this
            // one uses Quick_Dislipidemie_2_Valtavia_SetDislipidemie, and the handler below uses
            // ValtaviaTest.
            SpedisciSchedaDislipidemieValtavia(Quick_Dislipidemie_2.Properties.Settings.Default.Quick_Dislipidemie_2_Valtavia_SetDislipidemie);
        }

        /// <summary>
        /// Handles the Click event of the menuItemSpedisciSchedaDislipidemieValtaviaTest control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void menuItemSpedisciSchedaDislipidemieValtaviaTest_Click(object sender, RoutedEventArgs e)
        {
            SpedisciSchedaDislipidemieValtavia(Properties.Settings.Default.ValtaviaTest);
        }

        /// <summary>
        /// Checks the form, asks for the credentials and the confirmation, then sends the record to
        /// the Valtavia service at the given address.
        /// </summary>
        private void SpedisciSchedaDislipidemieValtavia(string url)
        {
            bool PassedCheck = false;
            try
            {
                // CheckForErrors returns true when some field holds an invalid value, and in that
                // case nothing is sent.
                if (CheckForErrors())
                {
                    MessageBox.Show("Alcuni campi presentano degli errori di inserimento. Si prega di correggere i valori nei campi colorati in rosso prima di inviare i dati.", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    // Both the patient code and the string form of the visit date must be
                    // non-empty before any dialog is shown.
                    if (textBoxCodicePaziente.Text != "" && datePickerDataVisita.Value.ToString() != "")
                    {
                        string xml = "";
                        string riepilogo = "";
                        Credentials_Valtavia credentialsDialog = new Credentials_Valtavia();
                        // The credentials dialog is modal, and only a DialogResult of true lets
                        // the send go on; false or null stops here.
                        credentialsDialog.ShowDialog();
                        if (credentialsDialog.DialogResult == true)
                        {
                            PassedCheck = true;
                        }
                        else
                        {
                            PassedCheck = false;
                        }
                        if (PassedCheck)
                        {

                            // A second modal dialog shows the summary from RiassuntoDatiValtavia,
                            // and the send goes on only if the user confirms with a true
                            // DialogResult.
                            riepilogo = RiassuntoDatiValtavia();
                            RiassuntoInvio infoScheda = new RiassuntoInvio(riepilogo);
                            infoScheda.ShowDialog();
                            if (infoScheda.DialogResult == true)
                            {

                                PassedCheck = true;
                            }
                            else
                            {
                                PassedCheck = false;
                            }
                            if (PassedCheck)
                            {
                                SetDislipidemie serv = new SetDislipidemie();
                                serv.Url = url;
                                serv.UserAgent = "belraRio srl";
                                // The completion handler runs when the asynchronous call ends, and
                                // it clears the busy indicator.
                                serv.CallSetDislipidemieCompleted += new CallSetDislipidemieCompletedEventHandler(Valtavia_CallSetDislipidemieCompleted);
                                // Il WebService è mal realizzato poichè afferma che dopo ogni richiesta chiude la 
                                // connessione, con la conseguenza che ogni chiamata successiva fallisce. Per
                                // risolvere occorre disabilitare le richieste HTTP100-Continue
                                ServicePointManager.Expect100Continue = false;
                                // ServicePointManager.Expect100Continue is process-wide, so it
                                // stays off for every later HTTP request of the application. The
                                // busy indicator shown here is cleared only by the completion
                                // handler or by the catch below.
                                processingControl.IsContentProcessing = true;

                                // richiamo del webservice che accetta una stringa xml come parametro
                                // tramite metodo asincrono
                                xml = GetXmlStringValtavia();
                                // The XML is built only after both confirmations, so it reflects
                                // the form at the moment of sending. The second argument is
                                // wsCredentials.wsCodiceMMG and the third is the fixed "1.0".
                                serv.CallSetDislipidemieAsync(xml, wsCredentials.wsCodiceMMG, "1.0");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Per spedire la scheda è necessario indicare sia il Codice Paziente sia la Data Visita", "Errore", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }

            }
            catch (Exception exception)
            {
                // An exception raised before or while starting the call clears the stored
                // wsUsername and wsCodiceMMG, so a later attempt starts with them empty, and hides
                // the busy indicator.
                MessageBox.Show("Errore alla richiesta: " + exception.Message, "Errore");
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsCodiceMMG = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Torino 3s the call set dislipidemie completed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Valtavia.CallSetDislipidemieCompletedEventArgs"/> instance containing the event data.</param>
        private void Valtavia_CallSetDislipidemieCompleted(object sender, CallSetDislipidemieCompletedEventArgs e)
        {
            // A RESULT of "ok" in any letter case is shown as success, and any other value is
            // shown as returned by the service. When e.Error is set, its message is shown and the
            // result is not read.
            try
            {
                if (e.Error == null)
                {
                    if (e.Result.RESULT.ToLower() == "ok")
                        MessageBox.Show("Risultato Invio Scheda: la scheda è stata correttamente inviata.", "Risultato Invio");
                    else
                        MessageBox.Show("Risultato Invio Scheda: " + e.Result.RESULT, "Risultato Invio");
                }
                else
                    MessageBox.Show(e.Error.Message, "Errore");
                // Cleared on the success and error paths, and again in the catch below, so the
                // form is usable after any reply.
                processingControl.IsContentProcessing = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Errore in completamento richiesta: " + exception.Message, "Errore");
                processingControl.IsContentProcessing = false;
            }
        }
    }
}
