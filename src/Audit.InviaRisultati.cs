/*
 * Asks the user whether to also send the audit results and, if they answer Yes, sends them to a
 * remote web service. It does this by reading the figures the Audit window already shows and
 * packing them into one SOAP message. The steps run in order: confirm, set up the `Quick` proxy
 * with the configured URL and Basic credentials, build a header with the message type and audit
 * period, and fill eleven result sections. Each section is wrapped in a one-element array, the
 * body is wrapped in `MessaggioQuickBody.Items`, and the call is started asynchronously. Shared
 * state touched here is `wsCredentials`, the `processingControl` busy indicator and the
 * process-wide `ServicePointManager` setting. Any exception raised before the request is handed
 * off shows a connection error, clears the stored credentials and turns the indicator off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CarlosAg.ExcelXmlWriter;
using Microsoft.Win32;
using System.Net;
using Quick_Dislipidemie_2.QuadeMex;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Runs on the UI thread because it shows message boxes and reads controls directly. It
        /// returns as soon as the asynchronous send has started, so the outcome of the request is
        /// delivered to `client_inviaMessaggioRisultatiCompleted`, not to this method.
        /// </summary>
        private void InviaRisultatiAudit()
        {
            // Starts as No so that, if showing the dialog itself throws, the value still reads as
            // "do not send".
            MessageBoxResult elaboraResultFastAudit = MessageBoxResult.No;
         
            // The whole build-and-send sequence sits in one try. A failure in any conversion, date
            // unwrap or proxy setup therefore reaches the same catch, which shows the same
            // connection-unavailable message.
            try
            {
                elaboraResultFastAudit = MessageBox.Show("Vuoi inviare anche i risultati dell'audit?", "Invio Risultati", MessageBoxButton.YesNo, MessageBoxImage.Question);
               
                // Any answer other than Yes (the dialog offers only Yes/No) leaves the method
                // without creating the proxy or touching any state.
                if (elaboraResultFastAudit == MessageBoxResult.Yes)
                {
                    // A new proxy is created on every send, so URL, credentials and the event
                    // subscription below apply to this call only and do not pile up across calls.
                    Quick d = new Quick();
                    // The endpoint comes from application settings. It is parsed into a `Uri` two
                    // lines down, so a malformed or empty setting throws there and ends in the
                    // catch block.
                    d.Url = Properties.Settings.Default.QuickRisultatiAudit;
                    // Built from the username and password held in `wsCredentials`. The catch
                    // block clears both, so a send after a failure uses empty strings unless they
                    // are filled in again elsewhere.
                    NetworkCredential myNetworkCredential = new NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                    Uri uri = new Uri(d.Url);
                    // `NetworkCredential.GetCredential` returns this same credential for the given
                    // URI and scheme. It is assigned to the proxy as `ICredentials` for Basic
                    // authentication.
                    ICredentials credentials = myNetworkCredential.GetCredential(uri, "Basic");
                    d.Credentials = credentials;
                    // Makes the proxy send the authentication header with the request instead of
                    // waiting for a 401 challenge first.
                    d.PreAuthenticate = true;
                    // Subscribed before `inviaMessaggioAsync` is called, so the completion event
                    // cannot fire before a handler is attached.
                    d.inviaMessaggioCompleted += new inviaMessaggioCompletedEventHandler(client_inviaMessaggioRisultatiCompleted);
                    //IMPOSTO L'HEADER
                    Header h = new Header();
                    // Identifies the kind of message to the server. This string and the version
                    // below are fixed values, not read from the screen.
                    h.tipoMessaggioQuick = "RisultatiDislipidemieAudit";
                    // The second `.Value` unwraps the date selected in the picker. If no start or
                    // end date is chosen, the unwrap throws before anything is sent, and control
                    // goes to the catch block.
                    h.dataInizio = datePickerDataInizio.Value.Value;
                    h.dataFine = datePickerDataFine.Value.Value;
                    h.versione = "1.0";
                   
                    // The message body: every section below is attached to this object as an array
                    // holding exactly one element.
                    RisultatiDislipidemieAudit body = new RisultatiDislipidemieAudit();
                  
                    // All eleven section objects are created up front. Each one is filled from its
                    // own group of labels and then stored in the matching array on `body`.
                    RisultatiDislipidemieAuditBMI risultatiAuditBMI = new RisultatiDislipidemieAuditBMI();
                    RisultatiDislipidemieAuditColesterolo risultatiAuditColesterolo = new RisultatiDislipidemieAuditColesterolo();
                    RisultatiDislipidemieAuditEta risultatiAuditEta = new RisultatiDislipidemieAuditEta();
                    RisultatiDislipidemieAuditFRMultipli risultatiAuditFRMultipli = new RisultatiDislipidemieAuditFRMultipli();
                    RisultatiDislipidemieAuditFumo risultatiAuditFumo = new RisultatiDislipidemieAuditFumo();
                    RisultatiDislipidemieAuditPatologieNota13 risultatiAuditPatologieNota13 = new RisultatiDislipidemieAuditPatologieNota13();
                    RisultatiDislipidemieAuditPazientiTrattati risultatiAuditPazientiTrattati = new RisultatiDislipidemieAuditPazientiTrattati();
                    RisultatiDislipidemieAuditRegistrazioniAnno risultatiAuditRegistrazioniAnno = new RisultatiDislipidemieAuditRegistrazioniAnno();
                    RisultatiDislipidemieAuditRischioCV risultatiAuditRischioCV = new RisultatiDislipidemieAuditRischioCV();
                    RisultatiDislipidemieAuditSesso risultatiAuditSesso = new RisultatiDislipidemieAuditSesso();
                    RisultatiDislipidemieAuditTotali risultatiAuditTotali = new RisultatiDislipidemieAuditTotali();

                    // The body carries its own version string, separate from the header's, and
                    // both are "1.0".
                    body.versione = "1.0";

                    // The count is read from the label's `Tag`, not from its displayed `Content`.
                    // A null `Tag` sends 0: a `Tag` holding 42 becomes "42" and then 42. Text that
                    // is not a whole number makes `Convert.ToInt32` throw, which ends the send
                    // through the catch block. The same Tag-or-zero pattern is used for almost
                    // every field below.
                    risultatiAuditTotali.TotalePazientiGestitiQuick = labelRisultatoTotalePazienti.Tag != null ? Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()) : 0;
                    // The two totals typed in by the user are optional. An empty box leaves the
                    // value unset and its Specified flag false.
                    if (textBoxTotaleAssistiti.Text != String.Empty)
                    {
                        risultatiAuditTotali.TotaleAssistiti = Convert.ToInt32(textBoxTotaleAssistiti.Text);
                        // Under the XML serializer's Specified convention, the optional element is
                        // written only when this flag is true. So "1500" in the box sends 1500,
                        // while an empty box omits the element rather than sending 0.
                        risultatiAuditTotali.TotaleAssistitiSpecified = true;
                    }
                    if (textBoxTotaleDislipidemie.Text != String.Empty)
                    {
                        risultatiAuditTotali.TotaleAssistitiDislipidemie = Convert.ToInt32(textBoxTotaleDislipidemie.Text);
                        risultatiAuditTotali.TotaleAssistitiDislipidemieSpecified = true;
                    }
                  
                    // The generated message types model every section as an array. A
                    // single-element array is built for each one.
                    body.Totali = new RisultatiDislipidemieAuditTotali[1];
                    body.Totali[0] = risultatiAuditTotali;

                    // The age section pairs a count taken from `Tag` with an average taken from
                    // the label's displayed text.
                    risultatiAuditEta.NumeroRilevazioneEta = labelPercentualeRilevazioneEta.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneEta.Tag.ToString()) : 0;
                    // Unlike the other fields, this reads the label's `Content` and parses it as a
                    // decimal using the current culture. For example, "52,7" under an Italian
                    // culture becomes 52.7. Text that does not parse throws and ends in the catch
                    // block, while null `Content` sends 0.
                    risultatiAuditEta.EtaMedia = labelEtaMedia.Content != null ? Convert.ToDecimal(labelEtaMedia.Content.ToString()) : 0;
                    body.Eta = new RisultatiDislipidemieAuditEta[1];
                    body.Eta[0] = risultatiAuditEta;

                    // Three counts for the sex section: how many patients have sex recorded, and
                    // how many of them are female and male. Each falls back to 0 when its label
                    // has no `Tag`.
                    risultatiAuditSesso.NumeroRilevazioneSesso = labelPercentualeRilevazioneSesso.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneSesso.Tag.ToString()) : 0;
                    risultatiAuditSesso.NumeroFemmine = labelPercentualeFemmine.Tag != null ? Convert.ToInt32(labelPercentualeFemmine.Tag.ToString()) : 0;
                    risultatiAuditSesso.NumeroMaschi = labelPercentualeMaschi.Tag != null ? Convert.ToInt32(labelPercentualeMaschi.Tag.ToString()) : 0;
                    
                    body.Sesso = new RisultatiDislipidemieAuditSesso[1];
                    body.Sesso[0] = risultatiAuditSesso;

                    // Eight condition counts fill the `PatologieNota13` section. Each label maps
                    // to exactly one field of the section, so renaming or removing a label breaks
                    // compilation right here.
                    risultatiAuditPatologieNota13.NumeroPazientiDiabete = labelPercentualePazientiConDiabete.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabete.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiPregressoInfarto = labelPercentualePazientiConPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPregressoInfarto.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiDiabetePregressoInfarto = labelPercentualePazientiConDiabeteEPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabeteEPregressoInfarto.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiCoronopatiaIctusArteriopatia = labelPercentualePazientiConCoronopatia.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCoronopatia.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiDislipidemiaFamiliare = labelPercentualePazientiConDislipidemiaFamiliare.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDislipidemiaFamiliare.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiIperlipidemiaFarmaci = labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiIperlipidemiaIRC = labelPercentualePazientiConIperlipidemiaIRC.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaIRC.Tag.ToString()) : 0;
                    risultatiAuditPatologieNota13.NumeroPazientiPrecedentiEventiCardiovascolari = labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag.ToString()) : 0;
                   
                    body.PatologieNota13 = new RisultatiDislipidemieAuditPatologieNota13[1];
                    body.PatologieNota13[0] = risultatiAuditPatologieNota13;

                    // The smokers section has an overall count plus separate male and female
                    // counts, each read from its own label.
                    risultatiAuditFumo.NumeroPazientiFumatori = labelPercentualePazientiFumatori.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatori.Tag.ToString()) : 0;
                    risultatiAuditFumo.NumeroPazientiFumatoriMaschi = labelPercentualePazientiFumatoriMaschi.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriMaschi.Tag.ToString()) : 0;
                    risultatiAuditFumo.NumeroPazientiFumatoriFemmine = labelPercentualePazientiFumatoriFemmine.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriFemmine.Tag.ToString()) : 0;

                    body.Fumo = new RisultatiDislipidemieAuditFumo[1];
                    body.Fumo[0] = risultatiAuditFumo;

                    // The `RegistrazioniAnno` section holds counts of patients with each
                    // measurement recorded: blood pressure, BMI, cholesterol fractions,
                    // triglycerides, pre-treatment LDL level and waist circumference.
                    risultatiAuditRegistrazioniAnno.NumeroPazientiPAS = labelPercentualePazientiPAS.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAS.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiPAD = labelPercentualePazientiPAD.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAD.Tag.ToString()) : 0;
                    // This field is assigned a literal 0 instead of being read from a label.
                    risultatiAuditRegistrazioniAnno.NumeroPazientiPASMin140PADMin90 = 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiBMI = labelPercentualePazientiBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiBMI.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiColesteroloTotale = labelPercentualePazientiColesteroloTotale.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloTotale.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiColesteroloHDL = labelPercentualePazientiColesteroloHDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloHDL.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiTrigliceridemia = labelPercentualePazientiTrigliceridemia.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrigliceridemia.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiColesteroloLDL = labelPercentualePazientiColesteroloLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloLDL.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiLivelloCLDLPreTrattamento = labelPercentualePazientiLivelloCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloCLDL.Tag.ToString()) : 0;
                    risultatiAuditRegistrazioniAnno.NumeroPazientiCirconferenzaAddome = labelPercentualePazientiCirconferenzaAddome.Tag != null ? Convert.ToInt32(labelPercentualePazientiCirconferenzaAddome.Tag.ToString()) : 0;

                    // Attached only after all of its fields are set. Because `body` holds a
                    // reference to the same object, the order of these two steps does not change
                    // what gets sent.
                    body.RegistrazioniAnno = new RisultatiDislipidemieAuditRegistrazioniAnno[1];
                    body.RegistrazioniAnno[0] = risultatiAuditRegistrazioniAnno;

                    // The cardiovascular-risk section holds registration and calculation counts
                    // followed by band counts for two risk measures, plus high and very-high
                    // pre-treatment levels. Each band field maps to the label whose suffix carries
                    // the same thresholds.
                    risultatiAuditRischioCV.NumeroPazientiRegistrazioneRCVISS = labelPercentualePazientiConRegistrazioneRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneRCVISS.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiCalcoloRCVCartaISS = labelPercentualePazientiConCalcoloRCVCartaISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVCartaISS.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiCalcoloRCVIndividualeISS = labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento = labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVCartaISSMin5 = labelPercentualePazientiRCVCartaISS5.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVCartaISSTra5e20 = labelPercentualePazientiRCVCartaISS5_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5_20.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVCartaISSTra20e30 = labelPercentualePazientiRCVCartaISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS20_30.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVCartaISSMag30 = labelPercentualePazientiRCVCartaISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS30.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVIndividualeISSMin3 = labelPercentualePazientiRCVIndividualeISS3.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVIndividualeISSTra3e20 = labelPercentualePazientiRCVIndividualeISS3_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3_20.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVIndividualeISSTra20e30 = labelPercentualePazientiRCVIndividualeISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS20_30.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiRCVIndividualeISSMag30 = labelPercentualePazientiRCVIndividualeISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS30.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiLivelloRCVPreTrattamentoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag.ToString()) : 0;
                    risultatiAuditRischioCV.NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag.ToString()) : 0;

                    body.RischioCV = new RisultatiDislipidemieAuditRischioCV[1];
                    body.RischioCV[0] = risultatiAuditRischioCV;

                    // The multiple-risk-factor section holds ten combinations of risk above 20
                    // together with smoking, diabetes, LDL above 100 and systolic pressure above
                    // 140. Each combination reads its own label, so the field and label names must
                    // be kept paired by hand.
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140 = labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoPASMag140 = labelPercentualePazientiConRCVMag20FumoPASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoPASMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100 = labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20DiabetePASMag140 = labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag.ToString()) : 0;
                    risultatiAuditFRMultipli.NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag.ToString()) : 0;

                    body.FRMultipli = new RisultatiDislipidemieAuditFRMultipli[1];
                    body.FRMultipli[0] = risultatiAuditFRMultipli;

                    // The BMI section holds an overall count, four BMI bands, and two
                    // waist-circumference counts whose thresholds are 102 for men and 88 for
                    // women.
                    risultatiAuditBMI.NumeroPazientiBMI = labelPercentualePazientiConBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMI.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiBMIMag30 = labelPercentualePazientiConBMIMag30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMag30.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiBMITra27e30 = labelPercentualePazientiConBMIFra27e30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra27e30.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiBMITra25e27 = labelPercentualePazientiConBMIFra25e27.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra25e27.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiBMIMin25 = labelPercentualePazientiConBMIMin25.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMin25.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiMaschiCirconferenzaAddomeMag102 = labelPercentualePazientiConCAMag102.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag102.Tag.ToString()) : 0;
                    risultatiAuditBMI.NumeroPazientiFemmineCirconferenzaAddomeMag88 = labelPercentualePazientiConCAMag88.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag88.Tag.ToString()) : 0;

                    body.BMI = new RisultatiDislipidemieAuditBMI[1];
                    body.BMI[0] = risultatiAuditBMI;

                    // The cholesterol section has current LDL bands, the same bands before
                    // treatment, and LDL splits within the high and very-high pre-treatment risk
                    // groups. Some field names and label suffixes differ (130e160 against
                    // 100_129), so mappings must be checked one line at a time, not by name.
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDL = labelPercentualePazientiConCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLMag160 = labelPercentualePazientiConCLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL160.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLTra130e160 = labelPercentualePazientiConCLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL130_160.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLTra100e129 = labelPercentualePazientiConCLDL100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL100_129.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLTra70e99 = labelPercentualePazientiConCLDL70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70_99.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLMin70 = labelPercentualePazientiConCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamento = labelPercentualePazientiConCLDLPreTrattamento.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMag160 = labelPercentualePazientiConCLDLPreTrattamento160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento160.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra130e160 = labelPercentualePazientiConCLDLPreTrattamento130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento130_160.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra100e130 = labelPercentualePazientiConCLDLPreTrattamento100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento100_129.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra70e100 = labelPercentualePazientiConCLDLPreTrattamento70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70_99.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMin70 = labelPercentualePazientiConCLDLPreTrattamento70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag.ToString()) : 0;
                    risultatiAuditColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag.ToString()) : 0;

                    body.Colesterolo = new RisultatiDislipidemieAuditColesterolo[1];
                    body.Colesterolo[0] = risultatiAuditColesterolo;

                    // The treated-patients section holds lipid-lowering treatment counts split by
                    // LDL band, and antihypertensive treatment counts split by systolic pressure.
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzanti = labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiAntipertensivi = labelPercentualePazientiTrattatiConAntipertensivi.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensivi.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientiTrattatiAntipertensiviPASTra130e140 = labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag.ToString()) : 0;
                    risultatiAuditPazientiTrattati.NumeroPazientitrattatiAntipertensiviPASMin130 = labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag.ToString()) : 0;

                    body.PazientiTrattati = new RisultatiDislipidemieAuditPazientiTrattati[1];
                    body.PazientiTrattati[0] = risultatiAuditPazientiTrattati;

                    // The outer envelope that `inviaMessaggioAsync` takes next to the header. Its
                    // payload is an untyped object array.
                    MessaggioQuickBody b = new MessaggioQuickBody();

                    ////ASSEGNO IL BODY ALL'ARRAY DI OBJECT

                    b.Items = new Object[1];
                    // The body is placed as the only element of `Items`. The serializer has to
                    // recognise `RisultatiDislipidemieAudit` as an allowed item type for the
                    // message to be written.
                    b.Items[0] = body;

                    //NECESSARIE PER LA CHIAMATA WEB SERVICE
                    ServicePointManager.Expect100Continue = false;

                    // The busy indicator is switched on just before the request starts. On the
                    // success path, this method never switches it back off.
                    processingControl.IsContentProcessing = true;
                    // Event-based asynchronous call: it returns at once and raises
                    // `inviaMessaggioCompleted` later. Errors from the request itself arrive
                    // through that event, not through this method's catch block.
                    d.inviaMessaggioAsync(h, b);
                }
            }
            catch (Exception ex)
            {
                // Every exception caught here shows the same connection-unavailable text, with the
                // exception message appended. That includes parsing errors from the labels and an
                // unselected date.
                MessageBox.Show("La connessione verso il server non è disponibile. (Dettaglio errore: " + ex.Message + ")", "Attenzione");
                // Clears the shared stored credentials, so any later send builds its
                // `NetworkCredential` from empty strings unless they are set again first.
                wsCredentials.wsUsername = String.Empty;
                wsCredentials.wsPassword = String.Empty;
                // Turns the busy indicator off in case it was already switched on before the
                // failure.
                processingControl.IsContentProcessing = false;
            }
        }

    }
}
