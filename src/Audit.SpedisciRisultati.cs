/*
 * Handles the audit window's "send results" menu command: it validates the totals and audit dates
 * typed by the user, asks for web-service credentials through a modal Credentials dialog, and only
 * then gathers the figures already on screen into a QuadeMex results message. Each figure is read
 * from a label's Tag and parsed as an integer, with 0 when the Tag is null, and each section
 * object is wrapped in a one-element array on a single RisultatiDislipidemieAudit root. The
 * message is sent with the proxy's asynchronous call, so the outcome arrives later through
 * client_inviaMessaggioRisultatiCompleted and not here. Any exception thrown while validating or
 * building the message shows an error box, clears the stored credentials and turns off the busy
 * indicator.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using CarlosAg.ExcelXmlWriter;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Audit.xaml
    /// </summary>
    public partial class Audit : System.Windows.Window
    {
        /// <summary>
        /// Click handler that runs the whole send sequence in order: three validation gates, then
        /// the credentials dialog, then message assembly, then the asynchronous send. If any gate
        /// fails, the user sees a warning box and the method returns without opening the dialog or
        /// contacting the server. Parsing happens inside the try, so a non-numeric textbox or Tag
        /// never escapes the handler; it ends in the catch block instead.
        /// </summary>
        private void menuItemSpedisciRisultatiAudit_Click(object sender, RoutedEventArgs e)
        {
            // Becomes true only when the credentials dialog is confirmed; it is the single switch
            // between building and sending the message and doing nothing.
            bool inviaMessaggio = false;

            // Everything from the first Convert.ToInt32 up to starting the async call runs inside
            // this try; server-side failures are not caught here because they are reported through
            // the completed event.
            try
            {
                // First gate: both totals must be typed. Only an exactly empty string is rejected,
                // so text such as a space passes here and then fails in Convert.ToInt32 below,
                // which lands in the catch.
                if (textBoxTotaleAssistiti.Text == string.Empty || textBoxTotaleDislipidemie.Text == string.Empty)
                {
                    System.Windows.MessageBox.Show("Non hai inserito il totale degli assistiti e/o il totale dei pazienti dislipidemici. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    // Second gate: the date pickers hold nullable dates (their .Value.Value is
                    // read further down), and an unset nullable value turns into an empty string
                    // through ToString, so this checks that both audit dates were chosen before
                    // .Value.Value can be read.
                    if (datePickerDataInizio.Value.ToString() == string.Empty || datePickerDataFine.Value.ToString() == string.Empty)
                    {
                        System.Windows.MessageBox.Show("Non hai inserito la data di inizio Audit e/o la data di fine Audit. Si prega di inserirli.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Third gate: the dyslipidemic total typed by the user may not be smaller
                        // than the count of patients managed in the program, held in
                        // labelRisultatoTotalePazienti.Tag. For example, typing 40 while the Tag
                        // holds 52 gives 40 < 52, so the warning appears and nothing is sent;
                        // typing 60 passes. A non-numeric entry makes Convert.ToInt32 throw and
                        // goes to the catch.
                        if (Convert.ToInt32(textBoxTotaleDislipidemie.Text) < Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()))
                        {
                            System.Windows.MessageBox.Show("Il numero di pazienti dislipidemici immesso risulta minore del numero di pazienti dislipidemici gestiti col Quick. Si prega di verificare nel proprio gestionale il numero in questione.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            // The Credentials window is shown modally, so ShowDialog blocks here
                            // until the user closes it; the web-service username and password are
                            // read afterwards from wsCredentials.
                            Credentials credentials = new Credentials();
                            credentials.ShowDialog();

                            // DialogResult is a nullable bool: only an explicit true counts as
                            // confirmation, while false or a window closed without a result (null)
                            // both leave inviaMessaggio false.
                            if (credentials.DialogResult == true)
                            {
                                inviaMessaggio = true;
                            }
                            else
                            {
                                inviaMessaggio = false;
                            }

                            // Every part of building and sending the message below happens only
                            // after confirmation, so cancelling the dialog leaves the server
                            // untouched and the busy indicator off.
                            if (inviaMessaggio)
                            {
                                // The endpoint address comes from the application settings and
                                // replaces whatever URL the proxy had by default, so changing the
                                // server means changing that setting.
                                QuadeMex.Quick servizioWeb = new QuadeMex.Quick() { Url = Properties.Settings.Default.Quick_Dislipidemie_2_QuadeMex_Quick };
                                // Builds Basic credentials from the values held in wsCredentials;
                                // these same fields are blanked in the catch block when sending
                                // fails.
                                var credential = new NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                                var uri = new Uri(servizioWeb.Url);
                                // NetworkCredential.GetCredential returns the same
                                // NetworkCredential instance whatever uri and scheme are passed,
                                // so credentials1 is simply the credential built above.
                                var credentials1 = credential.GetCredential(uri, "Basic");
                                servizioWeb.Credentials = credentials1;
                                // Asks the underlying HTTP request to pre-authenticate with these
                                // credentials.
                                servizioWeb.PreAuthenticate = true;
                                // The completion handler is attached before inviaMessaggioAsync is
                                // called, so the result of this send is delivered to
                                // client_inviaMessaggioRisultatiCompleted; the handler is attached
                                // to this freshly created proxy only.
                                servizioWeb.inviaMessaggioCompleted += new QuadeMex.inviaMessaggioCompletedEventHandler(client_inviaMessaggioRisultatiCompleted);

                                // The header tells the server which message type follows, here the
                                // dyslipidemia audit results, and which period it covers.
                                QuadeMex.Header intestazione = new QuadeMex.Header();
                                intestazione.tipoMessaggioQuick = "RisultatiDislipidemieAudit";
                                // Reading .Value.Value is valid here because the second gate
                                // already rejected unset dates; without that check an unset picker
                                // would throw InvalidOperationException at this point.
                                intestazione.dataInizio = datePickerDataInizio.Value.Value;
                                intestazione.dataFine = datePickerDataFine.Value.Value;
                                // The header and the results body each carry their own versione
                                // string, both set to "1.0".
                                intestazione.versione = "1.0";

                                // One root results object plus one object per section; each
                                // section is filled from the labels below and then attached to the
                                // root as a one-element array.
                                QuadeMex.RisultatiDislipidemieAudit risultati = new QuadeMex.RisultatiDislipidemieAudit();
                                QuadeMex.RisultatiDislipidemieAuditBMI risultatoDislipidemieAuditBMI = new QuadeMex.RisultatiDislipidemieAuditBMI();
                                QuadeMex.RisultatiDislipidemieAuditColesterolo risultatoDislipidemieAuditColesterolo = new QuadeMex.RisultatiDislipidemieAuditColesterolo();
                                QuadeMex.RisultatiDislipidemieAuditEta risultatoDislipidemieAuditEta = new QuadeMex.RisultatiDislipidemieAuditEta();
                                QuadeMex.RisultatiDislipidemieAuditFRMultipli risultatoDislipidemieAuditFRMultipli = new QuadeMex.RisultatiDislipidemieAuditFRMultipli();
                                QuadeMex.RisultatiDislipidemieAuditFumo risultatoDislipidemieAuditFumo = new QuadeMex.RisultatiDislipidemieAuditFumo();
                                QuadeMex.RisultatiDislipidemieAuditPatologieNota13 risultatoDislipidemieAuditPatologie = new QuadeMex.RisultatiDislipidemieAuditPatologieNota13();
                                QuadeMex.RisultatiDislipidemieAuditPazientiTrattati risultatoDislipidemieAuditTrattati = new QuadeMex.RisultatiDislipidemieAuditPazientiTrattati();
                                QuadeMex.RisultatiDislipidemieAuditRegistrazioniAnno risultatoDislipidemieAuditRegistrazioni = new QuadeMex.RisultatiDislipidemieAuditRegistrazioniAnno();
                                QuadeMex.RisultatiDislipidemieAuditRischioCV risultatoDislipidemieAuditRischio = new QuadeMex.RisultatiDislipidemieAuditRischioCV();
                                QuadeMex.RisultatiDislipidemieAuditSesso risultatoDislipidemieAuditSesso = new QuadeMex.RisultatiDislipidemieAuditSesso();
                                QuadeMex.RisultatiDislipidemieAuditTotali risultatoDislipidemieAuditTotali = new QuadeMex.RisultatiDislipidemieAuditTotali();

                                // Version of the results body, separate from the header version
                                // set above.
                                risultati.versione = "1.0";

                                // Pattern used for almost every field below: a null Tag yields 0,
                                // otherwise the Tag's text is parsed as an int. For example, a Tag
                                // of "37" gives 37 and a null Tag gives 0, but a Tag of "12.5" or
                                // any other non-integer text throws FormatException and the whole
                                // send is abandoned in the catch.
                                risultatoDislipidemieAuditTotali.TotalePazientiGestitiQuick = labelRisultatoTotalePazienti.Tag != null ? Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()) : 0;
                                // At this point both textboxes are known to be non-empty because
                                // of the first gate, so these blocks always run; the Specified
                                // flags follow the XmlSerializer convention that an optional value
                                // element is written only when its matching Specified property is
                                // true.
                                if (textBoxTotaleAssistiti.Text != string.Empty)
                                {
                                    risultatoDislipidemieAuditTotali.TotaleAssistiti = Convert.ToInt32(textBoxTotaleAssistiti.Text);
                                    risultatoDislipidemieAuditTotali.TotaleAssistitiSpecified = true;
                                }
                                if (textBoxTotaleDislipidemie.Text != string.Empty)
                                {
                                    risultatoDislipidemieAuditTotali.TotaleAssistitiDislipidemie = Convert.ToInt32(textBoxTotaleDislipidemie.Text);
                                    risultatoDislipidemieAuditTotali.TotaleAssistitiDislipidemieSpecified = true;
                                }
                                // Every section property of the root is an array, and this method
                                // always supplies exactly one element per section.
                                risultati.Totali = new QuadeMex.RisultatiDislipidemieAuditTotali[] { risultatoDislipidemieAuditTotali };

                                // Age section: the count comes from the label's Tag, while the
                                // average age is read from labelEtaMedia's displayed Content.
                                risultatoDislipidemieAuditEta.NumeroRilevazioneEta = labelPercentualeRilevazioneEta.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneEta.Tag.ToString()) : 0;
                                // Convert.ToDecimal on a string uses the current culture, so the
                                // average age must be shown in that culture's number format; text
                                // such as "n/d" would throw and end up in the catch.
                                risultatoDislipidemieAuditEta.EtaMedia = labelEtaMedia.Content != null ? Convert.ToDecimal(labelEtaMedia.Content.ToString()) : 0;
                                risultati.Eta = new QuadeMex.RisultatiDislipidemieAuditEta[] { risultatoDislipidemieAuditEta };

                                // Sex section: total recorded, then female and male counts, each
                                // from its own label Tag with the same null-to-0 rule.
                                risultatoDislipidemieAuditSesso.NumeroRilevazioneSesso = labelPercentualeRilevazioneSesso.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneSesso.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditSesso.NumeroFemmine = labelPercentualeFemmine.Tag != null ? Convert.ToInt32(labelPercentualeFemmine.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditSesso.NumeroMaschi = labelPercentualeMaschi.Tag != null ? Convert.ToInt32(labelPercentualeMaschi.Tag.ToString()) : 0;
                                risultati.Sesso = new QuadeMex.RisultatiDislipidemieAuditSesso[] { risultatoDislipidemieAuditSesso };

                                // Section of conditions listed in the PatologieNota13 object,
                                // eight counts in all, each copied from the matching label Tag.
                                risultatoDislipidemieAuditPatologie.NumeroPazientiDiabete = labelPercentualePazientiConDiabete.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabete.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiPregressoInfarto = labelPercentualePazientiConPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPregressoInfarto.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiDiabetePregressoInfarto = labelPercentualePazientiConDiabeteEPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabeteEPregressoInfarto.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiCoronopatiaIctusArteriopatia = labelPercentualePazientiConCoronopatia.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCoronopatia.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiDislipidemiaFamiliare = labelPercentualePazientiConDislipidemiaFamiliare.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDislipidemiaFamiliare.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiIperlipidemiaFarmaci = labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiIperlipidemiaIRC = labelPercentualePazientiConIperlipidemiaIRC.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaIRC.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditPatologie.NumeroPazientiPrecedentiEventiCardiovascolari = labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag.ToString()) : 0;
                                risultati.PatologieNota13 = new QuadeMex.RisultatiDislipidemieAuditPatologieNota13[] { risultatoDislipidemieAuditPatologie };

                                // Smoking section: total smokers, then male and female smokers.
                                risultatoDislipidemieAuditFumo.NumeroPazientiFumatori = labelPercentualePazientiFumatori.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatori.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFumo.NumeroPazientiFumatoriMaschi = labelPercentualePazientiFumatoriMaschi.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriMaschi.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFumo.NumeroPazientiFumatoriFemmine = labelPercentualePazientiFumatoriFemmine.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriFemmine.Tag.ToString()) : 0;
                                risultati.Fumo = new QuadeMex.RisultatiDislipidemieAuditFumo[] { risultatoDislipidemieAuditFumo };

                                // Section of measurements recorded in the year: blood pressure,
                                // BMI, cholesterol fractions, triglycerides, pre-treatment LDL
                                // level and abdominal circumference, each count taken from its
                                // label Tag.
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiPAS = labelPercentualePazientiPAS.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAS.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiPAD = labelPercentualePazientiPAD.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAD.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiPASMin140PADMin90 = 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiBMI = labelPercentualePazientiBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiBMI.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiColesteroloTotale = labelPercentualePazientiColesteroloTotale.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloTotale.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiColesteroloHDL = labelPercentualePazientiColesteroloHDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloHDL.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiTrigliceridemia = labelPercentualePazientiTrigliceridemia.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrigliceridemia.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiColesteroloLDL = labelPercentualePazientiColesteroloLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloLDL.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiLivelloCLDLPreTrattamento = labelPercentualePazientiLivelloCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloCLDL.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRegistrazioni.NumeroPazientiCirconferenzaAddome = labelPercentualePazientiCirconferenzaAddome.Tag != null ? Convert.ToInt32(labelPercentualePazientiCirconferenzaAddome.Tag.ToString()) : 0;
                                risultati.RegistrazioniAnno = new QuadeMex.RisultatiDislipidemieAuditRegistrazioniAnno[] { risultatoDislipidemieAuditRegistrazioni };

                                // Cardiovascular risk section: counts of patients with ISS risk
                                // recorded or computed, the chart and individual risk bands, and
                                // the high and very-high pre-treatment risk levels, all copied one
                                // label per field.
                                risultatoDislipidemieAuditRischio.NumeroPazientiRegistrazioneRCVISS = labelPercentualePazientiConRegistrazioneRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneRCVISS.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiCalcoloRCVCartaISS = labelPercentualePazientiConCalcoloRCVCartaISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVCartaISS.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiCalcoloRCVIndividualeISS = labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento = labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag.ToString()) : 0;
                                // The band fields map one-to-one onto labels named after the same
                                // thresholds, so the band boundaries themselves are decided
                                // wherever those Tags are filled, not in this method.
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVCartaISSMin5 = labelPercentualePazientiRCVCartaISS5.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVCartaISSTra5e20 = labelPercentualePazientiRCVCartaISS5_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5_20.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVCartaISSTra20e30 = labelPercentualePazientiRCVCartaISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS20_30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVCartaISSMag30 = labelPercentualePazientiRCVCartaISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVIndividualeISSMin3 = labelPercentualePazientiRCVIndividualeISS3.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVIndividualeISSTra3e20 = labelPercentualePazientiRCVIndividualeISS3_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3_20.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVIndividualeISSTra20e30 = labelPercentualePazientiRCVIndividualeISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS20_30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiRCVIndividualeISSMag30 = labelPercentualePazientiRCVIndividualeISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiLivelloRCVPreTrattamentoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditRischio.NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag.ToString()) : 0;
                                risultati.RischioCV = new QuadeMex.RisultatiDislipidemieAuditRischioCV[] { risultatoDislipidemieAuditRischio };

                                // Section of multiple risk factors: ten counts for combinations of
                                // individual risk above 20 with smoking, diabetes, LDL above 100
                                // and systolic pressure above 140. The field name and its label
                                // name spell the combination differently, so when adding or moving
                                // one, match the pairs line by line.
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140 = labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoPASMag140 = labelPercentualePazientiConRCVMag20FumoPASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoPASMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100 = labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabetePASMag140 = labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditFRMultipli.NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag.ToString()) : 0;
                                // Assigned after all ten fields are set, like the other sections,
                                // so the array holds the finished object.
                                risultati.FRMultipli = new QuadeMex.RisultatiDislipidemieAuditFRMultipli[] { risultatoDislipidemieAuditFRMultipli };

                                // BMI and abdominal circumference section: BMI recorded, four BMI
                                // bands, and the male and female circumference counts.
                                risultatoDislipidemieAuditBMI.NumeroPazientiBMI = labelPercentualePazientiConBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMI.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiBMIMag30 = labelPercentualePazientiConBMIMag30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMag30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiBMITra27e30 = labelPercentualePazientiConBMIFra27e30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra27e30.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiBMITra25e27 = labelPercentualePazientiConBMIFra25e27.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra25e27.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiBMIMin25 = labelPercentualePazientiConBMIMin25.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMin25.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiMaschiCirconferenzaAddomeMag102 = labelPercentualePazientiConCAMag102.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag102.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditBMI.NumeroPazientiFemmineCirconferenzaAddomeMag88 = labelPercentualePazientiConCAMag88.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag88.Tag.ToString()) : 0;
                                risultati.BMI = new QuadeMex.RisultatiDislipidemieAuditBMI[] { risultatoDislipidemieAuditBMI };

                                // LDL cholesterol section: current LDL bands, pre-treatment LDL
                                // bands, and LDL split above or below the target for high and
                                // very-high pre-treatment risk.
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDL = labelPercentualePazientiConCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLMag160 = labelPercentualePazientiConCLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL160.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLTra130e160 = labelPercentualePazientiConCLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL130_160.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLTra100e129 = labelPercentualePazientiConCLDL100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL100_129.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLTra70e99 = labelPercentualePazientiConCLDL70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70_99.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLMin70 = labelPercentualePazientiConCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamento = labelPercentualePazientiConCLDLPreTrattamento.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMag160 = labelPercentualePazientiConCLDLPreTrattamento160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento160.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra130e160 = labelPercentualePazientiConCLDLPreTrattamento130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento130_160.Tag.ToString()) : 0;
                                // The field names for the pre-treatment bands and the label names
                                // use different band bounds (for example a field name ending
                                // Tra100e130 fed from a label ending 100_129); the value is copied
                                // as it is, so only the label decides the number.
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra100e130 = labelPercentualePazientiConCLDLPreTrattamento100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento100_129.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra70e100 = labelPercentualePazientiConCLDLPreTrattamento70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70_99.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMin70 = labelPercentualePazientiConCLDLPreTrattamento70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag.ToString()) : 0;
                                risultati.Colesterolo = new QuadeMex.RisultatiDislipidemieAuditColesterolo[] { risultatoDislipidemieAuditColesterolo };

                                // Treated-patients section: patients on cholesterol-lowering drugs
                                // with their LDL bands, then patients on antihypertensives with
                                // their systolic pressure bands.
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzanti = labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiAntipertensivi = labelPercentualePazientiTrattatiConAntipertensivi.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensivi.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientiTrattatiAntipertensiviPASTra130e140 = labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag.ToString()) : 0;
                                risultatoDislipidemieAuditTrattati.NumeroPazientitrattatiAntipertensiviPASMin130 = labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag.ToString()) : 0;
                                risultati.PazientiTrattati = new QuadeMex.RisultatiDislipidemieAuditPazientiTrattati[] { risultatoDislipidemieAuditTrattati };

                                // The message body takes its content through Items, typed
                                // object[], so the filled results root is added as its only entry.
                                QuadeMex.MessaggioQuickBody messaggio = new QuadeMex.MessaggioQuickBody();
                                messaggio.Items = new object[] { risultati };

                                // This is a process-wide ServicePointManager setting: it stops
                                // HTTP requests from sending the "Expect: 100-continue" header and
                                // waiting for the server's reply before posting the body. It
                                // affects connections created after this point anywhere in the
                                // application, not only this proxy.
                                System.Net.ServicePointManager.Expect100Continue = false;

                                // Shows the busy indicator before the call starts; the catch below
                                // turns it off again when building or starting the send throws.
                                processingControl.IsContentProcessing = true;
                                // Returns at once without waiting for the server; the reply or any
                                // server error is delivered later through the completed event
                                // attached above, so a failure there does not reach this method's
                                // catch.
                                servizioWeb.inviaMessaggioAsync(intestazione, messaggio);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Prefers the inner exception's message when there is one, since it usually
                // carries the underlying cause; otherwise the exception's own message is shown.
                if (exc.InnerException != null)
                {
                    System.Windows.MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + exc.InnerException.Message + ")", "Attenzione");
                }
                else
                {
                    System.Windows.MessageBox.Show("Si è verificato un errore durante l'invio dei dati al server: " + exc.Message + ")", "Attenzione");
                }

                // Blanks the stored web-service username and password after any failure, so the
                // values entered in the credentials dialog are not kept in wsCredentials after a
                // failed attempt.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                processingControl.IsContentProcessing = false;
            }
        }
    }
}
