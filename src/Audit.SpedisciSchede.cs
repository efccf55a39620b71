/*
 * Sends the dyslipidemia audit cards held in elencoPazienti to a remote web service. A production
 * flavour uses the QuadeMex types and a test flavour uses the QuadeMex_Test types, and the file
 * also holds the handlers that report each send's outcome. A menu click checks the audit totals
 * and dates on the form, asks for credentials through a Credentials dialog, builds one header and
 * one SchedaDislipidemie per Assistito, then starts an asynchronous inviaMessaggio call. The
 * completion handler for that call shows the counts the server returns and, when at least one card
 * was registered, calls InviaRisultatiAudit or InviaRisultatiAuditTest. All paths share
 * wsCredentials and processingControl: the busy flag is raised just before each call and lowered
 * on completion or error, and any caught exception blanks the stored username and password.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Net;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Net.Mail;
using Quick_Dislipidemie_2.QuadeMex;
using Quick_Dislipidemie_2.QuadeMex_Test;



namespace Quick_Dislipidemie_2
{
    public partial class Audit : Window
    {
        #region "Invia schede audit"

        /// <summary>
        /// Reports the outcome of a results message. Each box shows e.Result as the number sent and
        /// quickRegistratiCorrettamente as the number the server registered. When nothing was
        /// registered and the server returned errors, only the first entry of erroreQuick is shown,
        /// as code: description (detail). When at least one was registered, the user is pointed to
        /// the portal instead.
        /// </summary>
        private void client_inviaMessaggioRisultatiCompleted(object sender, Quick_Dislipidemie_2.QuadeMex.inviaMessaggioCompletedEventArgs e)
        {
            try
            {
                // Lowered first, so the busy indicator goes away before any message box opens, and
                // also when a later read of the event data throws.
                processingControl.IsContentProcessing = false;
                if (e.quickRegistratiCorrettamente == 0)
                {
                    // A null erroreQuick makes this Length read throw NullReferenceException,
                    // which lands in the catch below and is reported as a server error rather than
                    // as a count.
                    if (e.erroreQuick.Length == 0)
                    {
                        MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString(), "Invio Scheda Risultati");
                    }
                    else
                    {
                        // Extra entries after index 0 are not shown; the user sees only the first
                        // code, description and detail.
                        MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nErrore " + e.erroreQuick[0].codice + ": " + e.erroreQuick[0].descrizione + " (" + e.erroreQuick[0].dettaglio + ")", "Invio Scheda Risultati");
                    }
                }
                else
                {
                    MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nConsulta il portale www.portale-audit.example per l'analisi dei risultati dell'audit.", "Invio Scheda Risultati");
                }
            }
            catch (Exception ex)
            {
                // Reading the event data can throw when the call failed. A wrapping exception's
                // inner message is preferred because it carries the underlying cause; otherwise
                // the outer message is shown.
                if (ex.InnerException != null)
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.InnerException.Message, "Errore");
                }
                else
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.Message, "Errore");
                }
                // Blanking the stored credentials after any failure means a later send does not
                // reuse this username and password.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Same reporting as client_inviaMessaggioRisultatiCompleted, but typed on the
        /// QuadeMex_Test event arguments so it can be attached to a test service client.
        /// </summary>
        private void client_inviaMessaggioRisultatiCompletedTest(object sender, Quick_Dislipidemie_2.QuadeMex_Test.inviaMessaggioCompletedEventArgs e)
        {
            try
            {
                processingControl.IsContentProcessing = false;
                if (e.quickRegistratiCorrettamente == 0)
                {
                    // As in the production handler, a null erroreQuick throws here and the failure
                    // is reported through the catch.
                    if (e.erroreQuick.Length == 0)
                    {
                        MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString(), "Invio Scheda Risultati");
                    }
                    else
                    {
                        MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nErrore " + e.erroreQuick[0].codice + ": " + e.erroreQuick[0].descrizione + " (" + e.erroreQuick[0].dettaglio + ")", "Invio Scheda Risultati");
                    }
                }
                else
                {
                    MessageBox.Show("Schede Risultati Inviate: " + e.Result.ToString() + "\nSchede Risultati correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nConsulta il portale www.portale-audit.example per l'analisi dei risultati dell'audit.", "Invio Scheda Risultati");
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.InnerException.Message, "Errore");
                }
                else
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.Message, "Errore");
                }
                // Same reset as the production handler: credentials blanked and busy flag lowered,
                // whichever read failed.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

        #endregion

        /// <summary>
        /// Checks the form, asks for credentials, and starts the production send of the selected
        /// cards to the QuickSchedeAudit endpoint. It returns as soon as the asynchronous call is
        /// started; the outcome arrives in client_inviaMessaggioSchedeAuditCompleted. Any exception
        /// while checking or building the message, such as a non-numeric total or a card field that
        /// fails to convert, is caught below. It is reported there and aborts the whole send, so no
        /// partial message goes out.
        /// </summary>
        private void menuItemSpedisciSchedeAudit_Click(object sender, RoutedEventArgs e)
        {
            Boolean isGiaAutenticato = false;
            // Write index into MessaggioSchedeAudit.Items, advanced once per card in the foreach
            // below.
            int j = 0;

            try
            {
                // The total of assisted patients is only checked for presence. The dyslipidemia
                // total must also parse as an integer for the third check.
                if (textBoxTotaleAssistiti.Text == string.Empty || textBoxTotaleDislipidemie.Text == string.Empty)
                {
                    MessageBox.Show("Non hai inserito il totale degli assistiti e/o il totale dei pazienti dislipidemici. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else if (datePickerDataInizio.Value.ToString() == string.Empty || datePickerDataFine.Value.ToString() == string.Empty)
                {
                    // Reached when either date picker's Value renders as an empty string, which
                    // this check treats as not set.
                    MessageBox.Show("Non hai inserito la data di inizio Audit e/o la data di fine Audit. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else if (Convert.ToInt32(textBoxTotaleDislipidemie.Text) < Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()))
                {
                    // Reached when the entered dyslipidemia total is below the count kept in
                    // labelRisultatoTotalePazienti.Tag. For example, 40 entered against a Tag of
                    // 45 blocks the send, while 45 or more passes. A non-numeric entry or Tag
                    // makes Convert.ToInt32 throw instead, which the catch reports.
                    MessageBox.Show("Il numero di pazienti dislipidemici immesso risulta minore del numero di pazienti dislipidemici gestiti col Quick. Si prega di verificare nel proprio gestionale il numero in questione.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    #region "Autenticazione"

                    // ShowDialog blocks until the dialog closes. Only an explicit true
                    // DialogResult counts as authenticated, so a cancelled or closed dialog (false
                    // or null) ends the method without sending anything.
                    Credentials c = new Credentials();
                    c.ShowDialog();

                    if (c.DialogResult == true)
                    {
                        isGiaAutenticato = true;
                    }
                    else
                    {
                        isGiaAutenticato = false;
                    }

                    #endregion

                    if (isGiaAutenticato == true)
                    {
                        #region "Configurazione Webservice"

                        Quick_Dislipidemie_2.QuadeMex.Quick client = new Quick_Dislipidemie_2.QuadeMex.Quick();
                        // The endpoint comes from application settings. Production and test differ
                        // here only in which setting and which proxy type they use.
                        client.Url = Properties.Settings.Default.QuickSchedeAudit;
                        // The username and password are read from wsCredentials at this point,
                        // after the dialog has closed.
                        System.Net.NetworkCredential myCredential = new NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                        Uri myUri = new Uri(client.Url);
                        // The credential is bound to the endpoint URI and the Basic scheme.
                        // PreAuthenticate then lets the client send the authorization with the
                        // request instead of waiting for a challenge.
                        ICredentials myNetworkCredentials = myCredential.GetCredential(myUri, "Basic");
                        client.Credentials = myNetworkCredentials;
                        client.PreAuthenticate = true;
                        // A new client is created on every click, so this handler is attached once
                        // to a fresh client. Its completion event drives the next step, the chain
                        // to the results send.
                        client.inviaMessaggioCompleted += new Quick_Dislipidemie_2.QuadeMex.inviaMessaggioCompletedEventHandler(client_inviaMessaggioSchedeAuditCompleted);

                        #endregion

                        #region "Comporre messaggio header"

                        Quick_Dislipidemie_2.QuadeMex.Header header = new Quick_Dislipidemie_2.QuadeMex.Header();
                        header.tipoMessaggioQuick = "SchedaDislipidemie";
                        // The query is deferred. Each later enumeration of items (Last, First,
                        // Count, foreach) re-reads elencoPazienti and builds fresh Assistito
                        // objects, so the card list must not change between them.
                        var doc = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                  select new Assistito(scheda);

                        // Keeps only cards whose Autore equals the combo box text, newest visit
                        // first.
                        var items = doc.Where(scheda => scheda.Autore == comboBoxFiltroAutori.Text).OrderByDescending(scheda => scheda.DataVisita);
                        // The "Tutti" choice replaces the author filter with every card, still
                        // newest first. Without this branch the filter would compare each Autore
                        // with the literal text "Tutti".
                        if (comboBoxFiltroAutori.Text == "Tutti")
                        {
                            items = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                    select new Assistito(scheda) into scheda
                                    orderby scheda.DataVisita descending
                                    select scheda;
                        }
                        // Because the list is sorted newest first, Last is the earliest visit and
                        // First is the latest. For example, visits on days 3, 10 and 7 sort to 10,
                        // 7, 3, giving dataInizio 3 and dataFine 10. An empty selection makes Last
                        // throw InvalidOperationException, so the catch reports it and nothing is
                        // sent.
                        header.dataInizio = items.Last().DataVisita;
                        header.dataFine = items.First().DataVisita;
                        header.versione = "1.0";

                        #endregion

                        #region "Comporre messaggio body"

                        Quick_Dislipidemie_2.QuadeMex.MessaggioQuickBody MessaggioSchedeAudit = new Quick_Dislipidemie_2.QuadeMex.MessaggioQuickBody();
                        // The array is sized from a separate count of the same query, and j fills
                        // it in the same order the foreach sees.
                        MessaggioSchedeAudit.Items = new object[items.Count()];

                        foreach (Assistito scheda in items)
                        {
                            // One SchedaDislipidemie per card. Flags and text values are copied
                            // straight across. Each optional numeric field is set, together with
                            // its matching Specified flag, only when its string form is non-empty,
                            // so empty fields stay marked as not specified.
                            Quick_Dislipidemie_2.QuadeMex.SchedaDislipidemie messaggio = new Quick_Dislipidemie_2.QuadeMex.SchedaDislipidemie();
                            messaggio.versione = "1.0";
                            // A value that Convert.ToBoolean cannot convert throws and aborts the
                            // whole send through the catch. The same holds for every conversion
                            // below.
                            messaggio.Diabete = Convert.ToBoolean(scheda.Diabete);
                            messaggio.DislipidemiaFamiliare = Convert.ToBoolean(scheda.DislipidemiaFamiliare);
                            // Target and source names differ here and in several fields below
                            // (Coronopatia feeds EventiCVNota13, PregressoInfartoEventiCVNota13
                            // feeds PregressoInfarto, TerapiaIpertensiva feeds
                            // TerapiaAntipertensivaInCorso). Match fields by these assignments,
                            // not by their names.
                            messaggio.EventiCVNota13 = scheda.Coronopatia;
                            messaggio.PregressoInfarto = Convert.ToBoolean(scheda.PregressoInfartoEventiCVNota13);
                            messaggio.IperlipidemiaFarmacologica = Convert.ToBoolean(scheda.IperlipidemiaFarmacologica);
                            messaggio.IperlipidemiaIRC = Convert.ToBoolean(scheda.IperlipidemiaIRC);
                            // Tested on EtaString but converted from Età. The string decides
                            // whether the age is sent at all, and the other member supplies the
                            // value.
                            if (scheda.EtaString != string.Empty)
                            {
                                messaggio.Eta = Convert.ToInt32(scheda.Età);
                                messaggio.EtaSpecified = true;
                            }
                            messaggio.Sesso = scheda.Sesso;
                            if (scheda.PASString != string.Empty)
                            {
                                // Pressures, age, height and the LDL level and target go through
                                // Convert.ToInt32, while cholesterol, triglycerides, weight, BMI,
                                // waist and LDL reduction go through Convert.ToDecimal.
                                messaggio.PASistolicaPrimaMisurazione = Convert.ToInt32(scheda.PAS);
                                messaggio.PASistolicaPrimaMisurazioneSpecified = true;
                            }
                            if (scheda.PADString != string.Empty)
                            {
                                messaggio.PADiastolicaPrimaMisurazione = Convert.ToInt32(scheda.PAD);
                                messaggio.PADiastolicaPrimaMisurazioneSpecified = true;
                            }
                            messaggio.Fumo = scheda.Fumo;
                            if (scheda.ColesteroloTotaleString != string.Empty)
                            {
                                messaggio.ColesteroloTotale = Convert.ToDecimal(scheda.ColesteroloTotale);
                                messaggio.ColesteroloTotaleSpecified = true;
                            }
                            messaggio.TerapiaAntipertensivaInCorso = scheda.TerapiaIpertensiva;
                            messaggio.PrecedentiEventiCardiovascolari = scheda.PrecedentiEventiCardiovascolari;
                            // Copied on every card with no Specified flag, whether or not the card
                            // holds a value.
                            messaggio.CalcoloRCVCartaCuoreISS = scheda.RCVCarta;
                            if (scheda.PAS2String != string.Empty)
                            {
                                messaggio.PASistolicaSecondaMisurazione = Convert.ToInt32(scheda.PAS2);
                                messaggio.PASistolicaSecondaMisurazioneSpecified = true;
                            }
                            if (scheda.PAD2String != string.Empty)
                            {
                                messaggio.PADiastolicaSecondaMisurazione = Convert.ToInt32(scheda.PAD2);
                                messaggio.PADiastolicaSecondaMisurazioneSpecified = true;
                            }
                            if (scheda.ColesteroloHDLString != string.Empty)
                            {
                                messaggio.ColesteroloHDL = Convert.ToDecimal(scheda.ColesteroloHDL);
                                messaggio.ColesteroloHDLSpecified = true;
                            }
                            // The individual risk is taken from its string form and copied on
                            // every card, empty or not, unlike the numeric fields guarded above.
                            messaggio.CalcoloRCVIndividualeCuoreISS = scheda.RCVIndividualeString;
                            if (scheda.TrigliceridemiaString != string.Empty)
                            {
                                messaggio.Trigliceridemia = Convert.ToDecimal(scheda.Trigliceridemia);
                                messaggio.TrigliceridemiaSpecified = true;
                            }
                            if (scheda.ColesteroloLDLString != string.Empty)
                            {
                                messaggio.ColesteroloLDL = Convert.ToDecimal(scheda.ColesteroloLDL);
                                messaggio.ColesteroloLDLSpecified = true;
                            }
                            messaggio.TerapiaIpocolesterolemizzante = scheda.TerapiaIpocolesterolemizzante;
                            messaggio.LivelloRCVPreTrattamento = scheda.RCVPreTrattamento;
                            if (scheda.CLDLPreTrattamentoString != string.Empty)
                            {
                                // The pre-treatment LDL level and the LDL target are sent as
                                // integers, while the LDL reduction below is sent as a decimal.
                                messaggio.LivelloLDLPreTrattamento = Convert.ToInt32(scheda.CLDLPreTrattamento);
                                messaggio.LivelloLDLPreTrattamentoSpecified = true;
                            }
                            if (scheda.TargetLDLString != string.Empty)
                            {
                                messaggio.TargetLDL = Convert.ToInt32(scheda.TargetLDL);
                                messaggio.TargetLDLSpecified = true;
                            }
                            if (scheda.RidCLDLTargetString != string.Empty)
                            {
                                messaggio.RiduzioneLDLTarget = Convert.ToDecimal(scheda.RidCLDLTarget);
                                messaggio.RiduzioneLDLTargetSpecified = true;
                            }
                            if (scheda.PesoString != string.Empty)
                            {
                                messaggio.Peso = Convert.ToDecimal(scheda.Peso);
                                messaggio.PesoSpecified = true;
                            }
                            if (scheda.AltezzaString != string.Empty)
                            {
                                messaggio.Altezza = Convert.ToInt32(scheda.Altezza);
                                messaggio.AltezzaSpecified = true;
                            }
                            if (scheda.BMIString != string.Empty)
                            {
                                messaggio.BMI = Convert.ToDecimal(scheda.BMI);
                                messaggio.BMISpecified = true;
                            }
                            if (scheda.CirconferenzaAddomeString != string.Empty)
                            {
                                messaggio.CirconferenzaAddome = Convert.ToDecimal(scheda.CirconferenzaAddome);
                                messaggio.CirconferenzaAddomeSpecified = true;
                            }
                            // The visit date and the identifying fields (names, fiscal code,
                            // patient code, author, report) are copied unconditionally.
                            messaggio.DataVisita = scheda.DataVisita;
                            messaggio.Nome = scheda.Nome;
                            messaggio.Cognome = scheda.Cognome;
                            messaggio.CodiceFiscale = scheda.CodiceFiscale;
                            messaggio.CodicePaziente = scheda.CodicePaziente;
                            messaggio.Autore = scheda.Autore;
                            messaggio.Report = scheda.Report;

                            // Stores the card at position j. This relies on the foreach yielding
                            // exactly items.Count() cards; one more would run past the array.
                            MessaggioSchedeAudit.Items[j] = messaggio;
                            j++;

                        }

                        #endregion

                        // Process-wide ServicePointManager setting. It turns off the Expect:
                        // 100-continue handshake, so request bodies go out without first waiting
                        // for a 100 response. It stays off for every later HTTP request in the
                        // application.
                        System.Net.ServicePointManager.Expect100Continue = false;

                        // The busy indicator goes on only after the message is fully built, just
                        // before the call. The completion handler or the catch below turns it off.
                        processingControl.IsContentProcessing = true;
                        // Returns immediately. Server results and errors of the call itself come
                        // through inviaMessaggioCompleted, not through this method's catch.
                        client.inviaMessaggioAsync(header, MessaggioSchedeAudit);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    // Failures in checking, conversion, the card query, or starting the call all
                    // end here, with the inner message preferred when there is one.
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + ex.InnerException.Message + ")", "Attenzione");
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + ex.Message + ")", "Attenzione");
                }
                // Credentials are blanked and the busy flag lowered whichever step failed,
                // including failures raised before the dialog was ever shown.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }

        }

        /// <summary>
        /// Test counterpart of menuItemSpedisciSchedeAudit_Click, with the same checks, header
        /// rules and card mapping. It differs only in using the QuadeMex_Test types, the
        /// QuickSchedeAuditTest endpoint, and client_inviaMessaggioSchedeAuditCompletedTest for the
        /// outcome. A change to the mapping has to be made in both methods for the two services to
        /// receive the same fields.
        /// </summary>
        private void menuItemSpedisciSchedeAuditTest_Click(object sender, RoutedEventArgs e)
        {
            // Set only from the dialog result below; the send proceeds only when it is true.
            Boolean isGiaAutenticato = false;
            // Write index into the test message's Items array, one step per card.
            int j = 0;

            try
            {
                if (textBoxTotaleAssistiti.Text == string.Empty || textBoxTotaleDislipidemie.Text == string.Empty)
                {
                    MessageBox.Show("Non hai inserito il totale degli assistiti e/o il totale dei pazienti dislipidemici. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else if (datePickerDataInizio.Value.ToString() == string.Empty || datePickerDataFine.Value.ToString() == string.Empty)
                {
                    MessageBox.Show("Non hai inserito la data di inizio Audit e/o la data di fine Audit. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else if (Convert.ToInt32(textBoxTotaleDislipidemie.Text) < Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()))
                {
                    MessageBox.Show("Il numero di pazienti dislipidemici immesso risulta minore del numero di pazienti dislipidemici gestiti col Quick. Si prega di verificare nel proprio gestionale il numero in questione.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    #region "Autenticazione"

                    // As in production, only a true DialogResult lets the test send go ahead.
                    Credentials c = new Credentials();
                    c.ShowDialog();

                    if (c.DialogResult == true)
                    {
                        isGiaAutenticato = true;
                    }
                    else
                    {
                        isGiaAutenticato = false;
                    }

                    #endregion

                    if (isGiaAutenticato == true)
                    {
                        #region "Configurazione Webservice"

                        // The test proxy type, paired with the QuickSchedeAuditTest setting; the
                        // two must match for the message types below to fit the client.
                        Quick_Dislipidemie_2.QuadeMex_Test.QuickTest client = new Quick_Dislipidemie_2.QuadeMex_Test.QuickTest();
                        client.Url = Properties.Settings.Default.QuickSchedeAuditTest;
                        System.Net.NetworkCredential myCredential = new NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                        Uri myUri = new Uri(client.Url);
                        ICredentials myNetworkCredentials = myCredential.GetCredential(myUri, "Basic");
                        client.Credentials = myNetworkCredentials;
                        client.PreAuthenticate = true;
                        // The completion of the test card send is routed to the test handler,
                        // which chains to InviaRisultatiAuditTest.
                        client.inviaMessaggioCompleted += new Quick_Dislipidemie_2.QuadeMex_Test.inviaMessaggioCompletedEventHandler(client_inviaMessaggioSchedeAuditCompletedTest);

                        #endregion

                        #region "Comporre messaggio header"

                        Quick_Dislipidemie_2.QuadeMex_Test.Header header = new Quick_Dislipidemie_2.QuadeMex_Test.Header();
                        header.tipoMessaggioQuick = "SchedaDislipidemie";
                        // Deferred as in production: every later use of items rebuilds the
                        // Assistito list from elencoPazienti.
                        var doc = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                  select new Assistito(scheda);

                        var items = doc.Where(scheda => scheda.Autore == comboBoxFiltroAutori.Text).OrderByDescending(scheda => scheda.DataVisita);
                        // Same "Tutti" override, replacing the author filter with all cards
                        // ordered newest first.
                        if (comboBoxFiltroAutori.Text == "Tutti")
                        {
                            items = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                    select new Assistito(scheda) into scheda
                                    orderby scheda.DataVisita descending
                                    select scheda;
                        }
                        // Earliest visit from Last, latest from First. An empty selection throws
                        // here and is reported by the catch.
                        header.dataInizio = items.Last().DataVisita;
                        header.dataFine = items.First().DataVisita;
                        header.versione = "1.0";

                        #endregion

                        #region "Comporre messaggio body"

                        Quick_Dislipidemie_2.QuadeMex_Test.MessaggioQuickBody MessaggioSchedeAudit = new Quick_Dislipidemie_2.QuadeMex_Test.MessaggioQuickBody();
                        // Sized by a separate Count of the same query; j must stay in step with
                        // the foreach.
                        MessaggioSchedeAudit.Items = new object[items.Count()];

                        foreach (Assistito scheda in items)
                        {
                            // Built field by field exactly like the production card, using the
                            // test namespace's SchedaDislipidemie.
                            Quick_Dislipidemie_2.QuadeMex_Test.SchedaDislipidemie messaggio = new Quick_Dislipidemie_2.QuadeMex_Test.SchedaDislipidemie();
                            messaggio.versione = "1.0";
                            messaggio.Diabete = Convert.ToBoolean(scheda.Diabete);
                            messaggio.DislipidemiaFamiliare = Convert.ToBoolean(scheda.DislipidemiaFamiliare);
                            messaggio.EventiCVNota13 = scheda.Coronopatia;
                            messaggio.PregressoInfarto = Convert.ToBoolean(scheda.PregressoInfartoEventiCVNota13);
                            messaggio.IperlipidemiaFarmacologica = Convert.ToBoolean(scheda.IperlipidemiaFarmacologica);
                            messaggio.IperlipidemiaIRC = Convert.ToBoolean(scheda.IperlipidemiaIRC);
                            // The string form decides whether the age is sent; Età supplies the
                            // value.
                            if (scheda.EtaString != string.Empty)
                            {
                                messaggio.Eta = Convert.ToInt32(scheda.Età);
                                messaggio.EtaSpecified = true;
                            }
                            messaggio.Sesso = scheda.Sesso;
                            if (scheda.PASString != string.Empty)
                            {
                                messaggio.PASistolicaPrimaMisurazione = Convert.ToInt32(scheda.PAS);
                                messaggio.PASistolicaPrimaMisurazioneSpecified = true;
                            }
                            if (scheda.PADString != string.Empty)
                            {
                                messaggio.PADiastolicaPrimaMisurazione = Convert.ToInt32(scheda.PAD);
                                messaggio.PADiastolicaPrimaMisurazioneSpecified = true;
                            }
                            messaggio.Fumo = scheda.Fumo;
                            if (scheda.ColesteroloTotaleString != string.Empty)
                            {
                                messaggio.ColesteroloTotale = Convert.ToDecimal(scheda.ColesteroloTotale);
                                messaggio.ColesteroloTotaleSpecified = true;
                            }
                            messaggio.TerapiaAntipertensivaInCorso = scheda.TerapiaIpertensiva;
                            messaggio.PrecedentiEventiCardiovascolari = scheda.PrecedentiEventiCardiovascolari;
                            messaggio.CalcoloRCVCartaCuoreISS = scheda.RCVCarta;
                            if (scheda.PAS2String != string.Empty)
                            {
                                messaggio.PASistolicaSecondaMisurazione = Convert.ToInt32(scheda.PAS2);
                                messaggio.PASistolicaSecondaMisurazioneSpecified = true;
                            }
                            if (scheda.PAD2String != string.Empty)
                            {
                                messaggio.PADiastolicaSecondaMisurazione = Convert.ToInt32(scheda.PAD2);
                                messaggio.PADiastolicaSecondaMisurazioneSpecified = true;
                            }
                            if (scheda.ColesteroloHDLString != string.Empty)
                            {
                                messaggio.ColesteroloHDL = Convert.ToDecimal(scheda.ColesteroloHDL);
                                messaggio.ColesteroloHDLSpecified = true;
                            }
                            // Copied whether empty or not, with no Specified flag.
                            messaggio.CalcoloRCVIndividualeCuoreISS = scheda.RCVIndividualeString;
                            if (scheda.TrigliceridemiaString != string.Empty)
                            {
                                messaggio.Trigliceridemia = Convert.ToDecimal(scheda.Trigliceridemia);
                                messaggio.TrigliceridemiaSpecified = true;
                            }
                            if (scheda.ColesteroloLDLString != string.Empty)
                            {
                                messaggio.ColesteroloLDL = Convert.ToDecimal(scheda.ColesteroloLDL);
                                messaggio.ColesteroloLDLSpecified = true;
                            }
                            messaggio.TerapiaIpocolesterolemizzante = scheda.TerapiaIpocolesterolemizzante;
                            messaggio.LivelloRCVPreTrattamento = scheda.RCVPreTrattamento;
                            if (scheda.CLDLPreTrattamentoString != string.Empty)
                            {
                                messaggio.LivelloLDLPreTrattamento = Convert.ToInt32(scheda.CLDLPreTrattamento);
                                messaggio.LivelloLDLPreTrattamentoSpecified = true;
                            }
                            if (scheda.TargetLDLString != string.Empty)
                            {
                                messaggio.TargetLDL = Convert.ToInt32(scheda.TargetLDL);
                                messaggio.TargetLDLSpecified = true;
                            }
                            if (scheda.RidCLDLTargetString != string.Empty)
                            {
                                messaggio.RiduzioneLDLTarget = Convert.ToDecimal(scheda.RidCLDLTarget);
                                messaggio.RiduzioneLDLTargetSpecified = true;
                            }
                            if (scheda.PesoString != string.Empty)
                            {
                                messaggio.Peso = Convert.ToDecimal(scheda.Peso);
                                messaggio.PesoSpecified = true;
                            }
                            if (scheda.AltezzaString != string.Empty)
                            {
                                messaggio.Altezza = Convert.ToInt32(scheda.Altezza);
                                messaggio.AltezzaSpecified = true;
                            }
                            if (scheda.BMIString != string.Empty)
                            {
                                messaggio.BMI = Convert.ToDecimal(scheda.BMI);
                                messaggio.BMISpecified = true;
                            }
                            if (scheda.CirconferenzaAddomeString != string.Empty)
                            {
                                messaggio.CirconferenzaAddome = Convert.ToDecimal(scheda.CirconferenzaAddome);
                                messaggio.CirconferenzaAddomeSpecified = true;
                            }
                            messaggio.DataVisita = scheda.DataVisita;
                            messaggio.Nome = scheda.Nome;
                            messaggio.Cognome = scheda.Cognome;
                            messaggio.CodiceFiscale = scheda.CodiceFiscale;
                            messaggio.CodicePaziente = scheda.CodicePaziente;
                            messaggio.Autore = scheda.Autore;
                            messaggio.Report = scheda.Report;

                            // Position j relies on the foreach yielding exactly items.Count()
                            // cards.
                            MessaggioSchedeAudit.Items[j] = messaggio;
                            j++;

                        }

                        #endregion

                        // Turns off the 100-continue handshake for the whole process, the test
                        // endpoint included.
                        System.Net.ServicePointManager.Expect100Continue = false;

                        processingControl.IsContentProcessing = true;
                        // Returns at once; the outcome arrives in
                        // client_inviaMessaggioSchedeAuditCompletedTest.
                        client.inviaMessaggioAsync(header, MessaggioSchedeAudit);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + ex.InnerException.Message + ")", "Attenzione");
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + ex.Message + ")", "Attenzione");
                }
                // Same reset as production: credentials blanked and busy flag lowered on any
                // failure.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }

        }

        /// <summary>
        /// Reports the outcome of the card send. Only when the server registered at least one card
        /// does it go on to the results send through InviaRisultatiAudit. When nothing was
        /// registered the chain stops after the message box, which shows the first server error if
        /// erroreQuick holds any.
        /// </summary>
        private void client_inviaMessaggioSchedeAuditCompleted(object sender, Quick_Dislipidemie_2.QuadeMex.inviaMessaggioCompletedEventArgs e)
        {
            try
            {
                // Lowered before any message box, so the indicator is off while the user reads the
                // result.
                processingControl.IsContentProcessing = false;
                if (e.quickRegistratiCorrettamente == 0)
                {
                    if (e.erroreQuick.Length == 0)
                    {
                        MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString(), "Invio Schede Dislipidemie");
                    }
                    else
                    {
                        MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nErrore " + e.erroreQuick[0].codice + ": " + e.erroreQuick[0].descrizione + " (" + e.erroreQuick[0].dettaglio + ")", "Invio Schede Dislipidemie");
                    }
                }
                else
                {
                    MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nConsulta il portale www.portale-audit.example per l'elenco delle schede inviate.", "Invio Schede Dislipidemie");
                    // Runs only after the user dismisses the box above, because MessageBox.Show
                    // blocks until then. An exception it throws synchronously is caught below and
                    // reported as a server error.
                    InviaRisultatiAudit();
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    // Inner message preferred, as it carries the underlying cause of a wrapped
                    // failure.
                    MessageBox.Show("Il server ha restituito un errore: " + ex.InnerException.Message, "Errore");
                }
                else
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.Message, "Errore");
                }
                // The credentials are blanked only on failure. On success they are left in
                // wsCredentials for the chained results send.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

        /// <summary>
        /// Test counterpart of client_inviaMessaggioSchedeAuditCompleted, typed on the
        /// QuadeMex_Test event arguments. On at least one registered card it chains to
        /// InviaRisultatiAuditTest instead of the production results send.
        /// </summary>
        private void client_inviaMessaggioSchedeAuditCompletedTest(object sender, Quick_Dislipidemie_2.QuadeMex_Test.inviaMessaggioCompletedEventArgs e)
        {
            try
            {
                processingControl.IsContentProcessing = false;
                if (e.quickRegistratiCorrettamente == 0)
                {
                    // A null erroreQuick throws here and is reported through the catch.
                    if (e.erroreQuick.Length == 0)
                    {
                        MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString(), "Invio Schede Dislipidemie");
                    }
                    else
                    {
                        MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nErrore " + e.erroreQuick[0].codice + ": " + e.erroreQuick[0].descrizione + " (" + e.erroreQuick[0].dettaglio + ")", "Invio Schede Dislipidemie");
                    }
                }
                else
                {
                    MessageBox.Show("Schede Dislipidemie Inviate: " + e.Result.ToString() + "\nSchede Dislipidemie correttamente registrate: " + e.quickRegistratiCorrettamente.ToString() + "\nConsulta il portale www.portale-audit.example per l'elenco delle schede inviate.", "Invio Schede Dislipidemie");
                    // Reached only when the server registered at least one card, and only after
                    // the message box is dismissed.
                    InviaRisultatiAuditTest();
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.InnerException.Message, "Errore");
                }
                else
                {
                    MessageBox.Show("Il server ha restituito un errore: " + ex.Message, "Errore");
                }
                // Same failure reset as the production handler.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }

    }
}
