/*
 * Collects the audit totals and per-category patient counts shown in the Audit window and sends
 * them, as one asynchronous web-service message, to the test endpoint of the QuadeMex service. The
 * click handler first checks the typed totals and audit dates, then asks for credentials in a
 * modal Credentials dialog, and only if that dialog returns true does it build the request. Each
 * section of the message body is a single-element array filled from label Tag values, which were
 * stored on the window before this handler runs. Network results arrive later through the
 * completed-event handler subscribed here, while any exception raised while checking input or
 * building the request is caught locally. The catch block clears the shared wsCredentials and
 * turns off the busy indicator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Media;
using Microsoft.Win32;
using System.Resources;
using System.Net;
using System.Net.Security;
using System.Security.Policy;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {

        /// <summary>
        /// Each click runs the whole sequence again: check input, prompt for credentials, build a
        /// new client and message, then start the send without waiting. A check that fails shows a
        /// warning and returns without prompting for credentials or contacting the server. The
        /// method only starts the call, so it returns before the server answers. Anything the
        /// server sends back is handled by client_inviaMessaggioRisultatiCompletedTest, not here.
        /// </summary>
        private void menuItemSpedisciRisultatiAuditTest_Click(object sender, RoutedEventArgs e)
        {
            // Becomes true only when the Credentials dialog closes with DialogResult == true. A
            // null or false result, for example when the dialog is cancelled or closed, leaves it
            // false, and the send branch is skipped without any message.
            Boolean flag = false;

            // The try covers parsing as well as the send setup. A non-numeric total typed by the
            // user, or a Tag that is not integer text, throws a FormatException from
            // Convert.ToInt32 and lands in the same catch as a setup error. That catch shows the
            // "error while sending" message and clears the stored credentials.
            try
            {
                // Both totals must be non-empty before anything else is checked. Whitespace is not
                // rejected here, so text such as " " gets past this check and then fails in
                // Convert.ToInt32 below. That failure goes to the catch block.
                if (textBoxTotaleAssistiti.Text == string.Empty || textBoxTotaleDislipidemie.Text == string.Empty)
                { MessageBox.Show("Non hai inserito il totale degli assistiti e/o il totale dei pazienti dislipidemici. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand); }
                else
                {
                    // Each date is treated as missing when its Value prints as an empty string.
                    // The later (DateTime) casts that fill the header depend on this check having
                    // passed for both pickers.
                    if (datePickerDataInizio.Value.ToString() == string.Empty || datePickerDataFine.Value.ToString() == string.Empty)
                    { MessageBox.Show("Non hai inserito la data di inizio Audit e/o la data di fine Audit. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand); }
                    else
                    {
                        // The typed number of dyslipidemic patients cannot be lower than the
                        // number managed by the program, which is read from
                        // labelRisultatoTotalePazienti.Tag. For example, typing 40 when the Tag
                        // holds "55" gives 40 < 55, so the warning appears and nothing is sent;
                        // typing 55 or more continues. This read has no null check, so the Tag is
                        // expected to be set before the user reaches this point.
                        if (Convert.ToInt32(textBoxTotaleDislipidemie.Text) < Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()))
                        { MessageBox.Show("Il numero di pazienti dislipidemici immesso risulta minore del numero di pazienti dislipidemici gestiti col Quick. Si prega di verificare nel proprio gestionale il numero in questione.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand); }
                        else
                        {

                            // The Credentials dialog is modal. ShowDialog blocks until it closes,
                            // and only then is DialogResult read.
                            Credentials credentialsWindow = new Credentials();
                            credentialsWindow.ShowDialog();
                            if (credentialsWindow.DialogResult == true)
                                flag = true;
                            else
                                flag = false;

                            // Everything from here on runs only after the dialog has been
                            // confirmed. Values are read from wsCredentials only inside this
                            // branch.
                            if (flag)
                            {
                                // A new proxy is created on every click. The completed handler is
                                // therefore attached to this instance alone, and handlers do not
                                // pile up across repeated sends.
                                QuadeMex_Test.QuickTest c = new QuadeMex_Test.QuickTest();
                                // The endpoint address comes from application settings rather than
                                // from the proxy's own default. Changing the setting redirects the
                                // send without rebuilding the proxy.
                                c.Url = Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Test_Quick;

                                // Builds the network credential from the username and password
                                // held in wsCredentials.
                                System.Net.NetworkCredential Creds = new System.Net.NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                                var uri = new Uri(c.Url);
                                // NetworkCredential.GetCredential returns the same credential
                                // object for any URI and authentication type. The resulting
                                // Credentials are the username and password pair, used here for
                                // Basic authentication against the endpoint URI.
                                var credential = Creds.GetCredential(uri, "Basic");
                                c.Credentials = credential;
                                // PreAuthenticate asks the proxy to send the credentials with the
                                // request, instead of waiting for the server to challenge first.
                                c.PreAuthenticate = true;

                                // The handler must be attached before inviaMessaggioAsync is
                                // called. The result of the asynchronous call, including any
                                // network or server error, is reported only through this event.
                                c.inviaMessaggioCompleted += new QuadeMex_Test.inviaMessaggioCompletedEventHandler(client_inviaMessaggioRisultatiCompletedTest);

                                // The header identifies the message type and version, and carries
                                // the audit period. Both dates were checked for emptiness above.
                                QuadeMex_Test.Header header = new QuadeMex_Test.Header();
                                header.tipoMessaggioQuick = "RisultatiDislipidemieAudit";
                                // Unboxing cast. If Value held no DateTime at this point, it would
                                // throw, and that exception would be handled by the catch block.
                                header.dataInizio = (DateTime)datePickerDataInizio.Value;
                                header.dataFine = (DateTime)datePickerDataFine.Value;
                                header.versione = "1.0";

                                // One container object per result section, eleven sections in all.
                                // Each is filled from the window and then wrapped in a one-element
                                // array on body before the body is sent.
                                QuadeMex_Test.RisultatiDislipidemieAudit body = new QuadeMex_Test.RisultatiDislipidemieAudit();
                                QuadeMex_Test.RisultatiDislipidemieAuditBMI bodyBMI = new QuadeMex_Test.RisultatiDislipidemieAuditBMI();
                                QuadeMex_Test.RisultatiDislipidemieAuditColesterolo bodyColesterolo = new QuadeMex_Test.RisultatiDislipidemieAuditColesterolo();
                                QuadeMex_Test.RisultatiDislipidemieAuditEta bodyEta = new QuadeMex_Test.RisultatiDislipidemieAuditEta();
                                QuadeMex_Test.RisultatiDislipidemieAuditFRMultipli bodyFRMultipli = new QuadeMex_Test.RisultatiDislipidemieAuditFRMultipli();
                                QuadeMex_Test.RisultatiDislipidemieAuditFumo bodyFumo = new QuadeMex_Test.RisultatiDislipidemieAuditFumo();
                                QuadeMex_Test.RisultatiDislipidemieAuditPatologieNota13 bodyPatologieNota13 = new QuadeMex_Test.RisultatiDislipidemieAuditPatologieNota13();
                                QuadeMex_Test.RisultatiDislipidemieAuditPazientiTrattati bodyPazientiTrattati = new QuadeMex_Test.RisultatiDislipidemieAuditPazientiTrattati();
                                QuadeMex_Test.RisultatiDislipidemieAuditRegistrazioniAnno bodyRegistrazioniAnno = new QuadeMex_Test.RisultatiDislipidemieAuditRegistrazioniAnno();
                                QuadeMex_Test.RisultatiDislipidemieAuditRischioCV bodyRischioCV = new QuadeMex_Test.RisultatiDislipidemieAuditRischioCV();
                                QuadeMex_Test.RisultatiDislipidemieAuditSesso bodySesso = new QuadeMex_Test.RisultatiDislipidemieAuditSesso();
                                QuadeMex_Test.RisultatiDislipidemieAuditTotali bodyTotali = new QuadeMex_Test.RisultatiDislipidemieAuditTotali();

                                body.versione = "1.0";

                                // Pattern used for every count below: a null Tag becomes 0, and
                                // any other Tag is converted through its string form. For example,
                                // a Tag of "17" sends 17, a missing Tag sends 0, and a Tag of
                                // "17.5" throws a FormatException, which aborts the whole send.
                                // The values sent come from each label's Tag, not from its
                                // displayed Content.
                                bodyTotali.TotalePazientiGestitiQuick = labelRisultatoTotalePazienti.Tag != null ? Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()) : 0;
                                // The totals were already required to be non-empty, so on this
                                // path both branches always run. The matching *Specified flags are
                                // what make the XmlSerializer emit these optional integer
                                // elements; if a flag is left false, the element is left out of
                                // the message even though a value is set.
                                if (textBoxTotaleAssistiti.Text != string.Empty)
                                {
                                    bodyTotali.TotaleAssistiti = Convert.ToInt32(textBoxTotaleAssistiti.Text);
                                    bodyTotali.TotaleAssistitiSpecified = true;
                                }
                                if (textBoxTotaleDislipidemie.Text != string.Empty)
                                {
                                    bodyTotali.TotaleAssistitiDislipidemie = Convert.ToInt32(textBoxTotaleDislipidemie.Text);
                                    bodyTotali.TotaleAssistitiDislipidemieSpecified = true;
                                }
                                // The service schema models each section as an array. Every
                                // section here is sent with exactly one element.
                                body.Totali = new QuadeMex_Test.RisultatiDislipidemieAuditTotali[1];
                                body.Totali[0] = bodyTotali;

                                // NumeroRilevazioneEta is taken from the Tag, but EtaMedia is
                                // parsed from the label's visible Content. Convert.ToDecimal uses
                                // the current culture, so "54,3" under an Italian culture becomes
                                // 54.3, and text that is not a number throws.
                                bodyEta.NumeroRilevazioneEta = labelPercentualeRilevazioneEta.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneEta.Tag.ToString()) : 0;
                                bodyEta.EtaMedia = labelEtaMedia.Content != null ? Convert.ToDecimal(labelEtaMedia.Content.ToString()) : 0;
                                body.Eta = new QuadeMex_Test.RisultatiDislipidemieAuditEta[1];
                                body.Eta[0] = bodyEta;

                                // Sex section: the number of recordings, females and males, each
                                // taken from its own label Tag.
                                bodySesso.NumeroRilevazioneSesso = labelPercentualeRilevazioneSesso.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneSesso.Tag.ToString()) : 0;
                                bodySesso.NumeroFemmine = labelPercentualeFemmine.Tag != null ? Convert.ToInt32(labelPercentualeFemmine.Tag.ToString()) : 0;
                                bodySesso.NumeroMaschi = labelPercentualeMaschi.Tag != null ? Convert.ToInt32(labelPercentualeMaschi.Tag.ToString()) : 0;
                                body.Sesso = new QuadeMex_Test.RisultatiDislipidemieAuditSesso[1];
                                body.Sesso[0] = bodySesso;

                                // Eight pathology counts, each read from a separate label with the
                                // same null-to-zero rule. The field names and label names do not
                                // always match word for word, so the pairing between field and
                                // label is fixed only by each assignment.
                                bodyPatologieNota13.NumeroPazientiDiabete = labelPercentualePazientiConDiabete.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabete.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiPregressoInfarto = labelPercentualePazientiConPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPregressoInfarto.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiDiabetePregressoInfarto = labelPercentualePazientiConDiabeteEPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabeteEPregressoInfarto.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiCoronopatiaIctusArteriopatia = labelPercentualePazientiConCoronopatia.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCoronopatia.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiDislipidemiaFamiliare = labelPercentualePazientiConDislipidemiaFamiliare.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDislipidemiaFamiliare.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiIperlipidemiaFarmaci = labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiIperlipidemiaIRC = labelPercentualePazientiConIperlipidemiaIRC.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaIRC.Tag.ToString()) : 0;
                                bodyPatologieNota13.NumeroPazientiPrecedentiEventiCardiovascolari = labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag.ToString()) : 0;
                                body.PatologieNota13 = new QuadeMex_Test.RisultatiDislipidemieAuditPatologieNota13[1];
                                body.PatologieNota13[0] = bodyPatologieNota13;

                                // Smoking section: total smokers, then male and female smokers.
                                // All three are independent Tag reads with no cross-check that the
                                // parts add up.
                                bodyFumo.NumeroPazientiFumatori = labelPercentualePazientiFumatori.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatori.Tag.ToString()) : 0;
                                bodyFumo.NumeroPazientiFumatoriMaschi = labelPercentualePazientiFumatoriMaschi.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriMaschi.Tag.ToString()) : 0;
                                bodyFumo.NumeroPazientiFumatoriFemmine = labelPercentualePazientiFumatoriFemmine.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriFemmine.Tag.ToString()) : 0;
                                body.Fumo = new QuadeMex_Test.RisultatiDislipidemieAuditFumo[1];
                                body.Fumo[0] = bodyFumo;

                                // Yearly-registration counts. The field is assigned from the label
                                // whose name appears on the same line, not from the field's own
                                // name.
                                bodyRegistrazioniAnno.NumeroPazientiPAS = labelPercentualePazientiPAS.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAS.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiPAD = labelPercentualePazientiPAD.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAD.Tag.ToString()) : 0;
                                // This count is always sent as 0. No label is read for it.
                                bodyRegistrazioniAnno.NumeroPazientiPASMin140PADMin90 = 0;
                                bodyRegistrazioniAnno.NumeroPazientiBMI = labelPercentualePazientiBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiBMI.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiColesteroloTotale = labelPercentualePazientiColesteroloTotale.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloTotale.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiColesteroloHDL = labelPercentualePazientiColesteroloHDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloHDL.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiTrigliceridemia = labelPercentualePazientiTrigliceridemia.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrigliceridemia.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiColesteroloLDL = labelPercentualePazientiColesteroloLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloLDL.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiLivelloCLDLPreTrattamento = labelPercentualePazientiLivelloCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloCLDL.Tag.ToString()) : 0;
                                bodyRegistrazioniAnno.NumeroPazientiCirconferenzaAddome = labelPercentualePazientiCirconferenzaAddome.Tag != null ? Convert.ToInt32(labelPercentualePazientiCirconferenzaAddome.Tag.ToString()) : 0;
                                body.RegistrazioniAnno = new QuadeMex_Test.RisultatiDislipidemieAuditRegistrazioniAnno[1];
                                body.RegistrazioniAnno[0] = bodyRegistrazioniAnno;

                                // Cardiovascular-risk counts. The chart and individual-score bands
                                // each span several labels, one per band, and the values are sent
                                // as given, without checking that the bands add up to any total.
                                bodyRischioCV.NumeroPazientiRegistrazioneRCVISS = labelPercentualePazientiConRegistrazioneRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneRCVISS.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiCalcoloRCVCartaISS = labelPercentualePazientiConCalcoloRCVCartaISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVCartaISS.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiCalcoloRCVIndividualeISS = labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento = labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVCartaISSMin5 = labelPercentualePazientiRCVCartaISS5.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVCartaISSTra5e20 = labelPercentualePazientiRCVCartaISS5_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5_20.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVCartaISSTra20e30 = labelPercentualePazientiRCVCartaISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS20_30.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVCartaISSMag30 = labelPercentualePazientiRCVCartaISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS30.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVIndividualeISSMin3 = labelPercentualePazientiRCVIndividualeISS3.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVIndividualeISSTra3e20 = labelPercentualePazientiRCVIndividualeISS3_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3_20.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVIndividualeISSTra20e30 = labelPercentualePazientiRCVIndividualeISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS20_30.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiRCVIndividualeISSMag30 = labelPercentualePazientiRCVIndividualeISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS30.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiLivelloRCVPreTrattamentoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag.ToString()) : 0;
                                bodyRischioCV.NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag.ToString()) : 0;
                                // Same one-element wrapping as the other sections. Leaving a
                                // section array unset would leave that section out of the
                                // serialized body.
                                body.RischioCV = new QuadeMex_Test.RisultatiDislipidemieAuditRischioCV[1];
                                body.RischioCV[0] = bodyRischioCV;

                                // Counts for combined risk factors. Each long field name is paired
                                // with a label whose name is similar but not always identical, so
                                // when editing, check each pair directly on its line.
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140 = labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoPASMag140 = labelPercentualePazientiConRCVMag20FumoPASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoPASMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100 = labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20DiabetePASMag140 = labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag.ToString()) : 0;
                                bodyFRMultipli.NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag.ToString()) : 0;
                                body.FRMultipli = new QuadeMex_Test.RisultatiDislipidemieAuditFRMultipli[1];
                                body.FRMultipli[0] = bodyFRMultipli;

                                // BMI and waist-circumference section. The BMI bands and the male
                                // and female waist thresholds are each read from a separate label.
                                bodyBMI.NumeroPazientiBMI = labelPercentualePazientiConBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMI.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiBMIMag30 = labelPercentualePazientiConBMIMag30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMag30.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiBMITra27e30 = labelPercentualePazientiConBMIFra27e30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra27e30.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiBMITra25e27 = labelPercentualePazientiConBMIFra25e27.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra25e27.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiBMIMin25 = labelPercentualePazientiConBMIMin25.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMin25.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiMaschiCirconferenzaAddomeMag102 = labelPercentualePazientiConCAMag102.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag102.Tag.ToString()) : 0;
                                bodyBMI.NumeroPazientiFemmineCirconferenzaAddomeMag88 = labelPercentualePazientiConCAMag88.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag88.Tag.ToString()) : 0;
                                body.BMI = new QuadeMex_Test.RisultatiDislipidemieAuditBMI[1];
                                body.BMI[0] = bodyBMI;

                                // Cholesterol section: LDL bands for current values and
                                // pre-treatment values, then the pre-treatment risk levels split
                                // by LDL. Some field bounds differ from the label's name, for
                                // example Tra100e130 filled from the label ending 100_129, and the
                                // value sent is whatever that label's Tag holds.
                                bodyColesterolo.NumeroPazientiColesteroloLDL = labelPercentualePazientiConCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLMag160 = labelPercentualePazientiConCLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL160.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLTra130e160 = labelPercentualePazientiConCLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL130_160.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLTra100e129 = labelPercentualePazientiConCLDL100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL100_129.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLTra70e99 = labelPercentualePazientiConCLDL70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70_99.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLMin70 = labelPercentualePazientiConCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamento = labelPercentualePazientiConCLDLPreTrattamento.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMag160 = labelPercentualePazientiConCLDLPreTrattamento160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento160.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra130e160 = labelPercentualePazientiConCLDLPreTrattamento130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento130_160.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra100e130 = labelPercentualePazientiConCLDLPreTrattamento100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento100_129.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra70e100 = labelPercentualePazientiConCLDLPreTrattamento70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70_99.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMin70 = labelPercentualePazientiConCLDLPreTrattamento70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70.Tag.ToString()) : 0;
                                // The four risk-level and LDL combinations follow the same rule:
                                // Tag to integer, or 0 when the Tag is null.
                                bodyColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag.ToString()) : 0;
                                bodyColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag.ToString()) : 0;
                                body.Colesterolo = new QuadeMex_Test.RisultatiDislipidemieAuditColesterolo[1];
                                body.Colesterolo[0] = bodyColesterolo;

                                // Treated-patient section: cholesterol-lowering therapy with its
                                // LDL bands, then antihypertensive therapy with its two systolic
                                // pressure bands. Each band is a separate label Tag.
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzanti = labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientiTrattatiAntipertensivi = labelPercentualePazientiTrattatiConAntipertensivi.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensivi.Tag.ToString()) : 0;
                                // The field for the 130–140 band reads the label ending EPAS140,
                                // and the field below reads the label ending EPAS130. The pairing
                                // is fixed only by these two lines.
                                bodyPazientiTrattati.NumeroPazientiTrattatiAntipertensiviPASTra130e140 = labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag.ToString()) : 0;
                                bodyPazientiTrattati.NumeroPazientitrattatiAntipertensiviPASMin130 = labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag.ToString()) : 0;
                                body.PazientiTrattati = new QuadeMex_Test.RisultatiDislipidemieAuditPazientiTrattati[1];
                                body.PazientiTrattati[0] = bodyPazientiTrattati;

                                // The message body is a generic object array holding the single
                                // audit results object. The header carries the message type that
                                // identifies what this item contains.
                                QuadeMex_Test.MessaggioQuickBody messaggio = new QuadeMex_Test.MessaggioQuickBody();
                                messaggio.Items = new object[1];
                                messaggio.Items[0] = body;


                                // This is a process-wide ServicePointManager setting, so it
                                // affects every later HTTP request from the application, not just
                                // this one. With it false, the POST body is sent at once instead
                                // of first sending an Expect: 100-continue header and waiting for
                                // the server's reply.
                                ServicePointManager.Expect100Continue = false;
                                // The busy indicator is switched on before the call starts. This
                                // method turns it off only in the catch block, so on the normal
                                // path it stays on after the method returns.
                                processingControl.IsContentProcessing = true;
                                // Returns at once. A failure on the network or at the server after
                                // this point is not caught by this try; it arrives through the
                                // completed event subscribed above.
                                c.inviaMessaggioAsync(header, messaggio);

                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The inner exception's message is shown when there is one, because it usually
                // holds the underlying cause. Otherwise the outer exception's own message is
                // shown.
                if (exc.InnerException != null)
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + exc.InnerException.Message + ")", "Attenzione");
                else
                    MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + exc.Message + ")", "Attenzione");
                // The shared credentials are cleared after any exception here, including
                // input-parsing failures raised before the Credentials dialog was ever shown.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                // Clears the busy indicator that was switched on just before the asynchronous
                // send. An exception raised before that point leaves it unchanged, already off or
                // not.
                processingControl.IsContentProcessing = false;
                return;
            }


        }
             
    }
}
