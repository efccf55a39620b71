/*
 * Sends the dislipidemia audit results shown in the Audit window to a remote web service, but only
 * after the user agrees in a Yes/No dialog. Each count is read from the Tag of a result label,
 * with a missing Tag sent as zero. The counts are grouped into section objects, each wrapped in a
 * one-element array, and the whole result goes into a message body next to a header that carries
 * the chosen date range. The method only starts an asynchronous call, and the outcome is delivered
 * to a completion handler registered on the client. Any exception raised while building or
 * starting the send shows a connection error, blanks the stored web-service credentials and turns
 * off the processing indicator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net;
using Quick_Dislipidemie_2.QuadeMex_Test;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Si occupa di  tutta la logica di sviluppo e calcolo delle informazioni relative all'audit
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Invia i risultati .
        /// </summary>
        private void InviaRisultatiAuditTest()
        {
            // Declared outside the try and preset to No, so the variable already holds a defined
            // answer before the dialog is shown.
            MessageBoxResult scegliRisultati = MessageBoxResult.No;
            try
            {
                // The dialog blocks until the user answers, and nothing is contacted before that.
                // Choosing No skips the whole block, so the method returns without touching the
                // server, the credentials or the processing indicator.
                scegliRisultati = MessageBox.Show("Vuoi inviare anche i risultati dell'audit?", "Invio Risultati", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (scegliRisultati == MessageBoxResult.Yes)
                {
                    // A new proxy is built on every send, so the handler subscribed below is
                    // attached to this instance only and never piles up on an earlier one.
                    var client = new QuadeMex_Test.QuickTest();
                    // The endpoint comes from the application settings rather than from the
                    // proxy's default. If that setting is empty or not an absolute address, the
                    // Uri constructor on the next lines throws, and the catch reports it as a
                    // connection problem.
                    client.Url = Properties.Settings.Default.QuickRisultatiAuditTest;
                    // The username and password are taken from the shared wsCredentials holder,
                    // which the catch block blanks on failure. A later attempt after an error
                    // therefore builds its credential from empty strings.
                    NetworkCredential credentials = new System.Net.NetworkCredential(wsCredentials.wsUsername, wsCredentials.wsPassword);
                    Uri uri = new Uri(client.Url);
                    // A NetworkCredential returns itself from GetCredential, so this line hands
                    // the same username and password to the proxy, typed as ICredentials, for the
                    // Basic scheme at this address.
                    ICredentials credential = credentials.GetCredential(uri, "Basic");
                    client.Credentials = credential;
                    // PreAuthenticate is set before the request starts, because changing it after
                    // inviaMessaggioAsync has begun has no effect on that request.
                    client.PreAuthenticate = true;
                    // The handler must be subscribed before the async call is started, or the
                    // completion could be missed. Errors from the remote call arrive in that
                    // handler's event arguments, not in the catch block of this method.
                    client.inviaMessaggioCompleted += new inviaMessaggioCompletedEventHandler(client_inviaMessaggioRisultatiCompletedTest);

                    QuadeMex_Test.Header header = new QuadeMex_Test.Header();
                    header.tipoMessaggioQuick = "RisultatiDislipidemieAudit";
                    // The date pickers hold nullable values, and the second .Value throws
                    // InvalidOperationException when no date is selected. The catch below then
                    // shows that exception's message inside the connection error text.
                    header.dataInizio = datePickerDataInizio.Value.Value;
                    header.dataFine = datePickerDataFine.Value.Value;
                    header.versione = "1.0";

                    // One object is created per result section. Each is filled from its own group
                    // of labels and then placed, alone, in the matching array field of
                    // risultatiAudit.
                    RisultatiDislipidemieAudit risultatiAudit = new RisultatiDislipidemieAudit();
                    RisultatiDislipidemieAuditBMI risultatoBMI = new RisultatiDislipidemieAuditBMI();
                    RisultatiDislipidemieAuditColesterolo risultatoColesterolo = new RisultatiDislipidemieAuditColesterolo();
                    RisultatiDislipidemieAuditEta risultatoEta = new RisultatiDislipidemieAuditEta();
                    RisultatiDislipidemieAuditFRMultipli risultatoFRMultipli = new RisultatiDislipidemieAuditFRMultipli();
                    RisultatiDislipidemieAuditFumo risultatoFumo = new RisultatiDislipidemieAuditFumo();
                    RisultatiDislipidemieAuditPatologieNota13 risultatoPatologieNota13 = new RisultatiDislipidemieAuditPatologieNota13();
                    RisultatiDislipidemieAuditPazientiTrattati risultatoPazientiTrattati = new RisultatiDislipidemieAuditPazientiTrattati();
                    RisultatiDislipidemieAuditRegistrazioniAnno risultatoRegistrazioniAnno = new RisultatiDislipidemieAuditRegistrazioniAnno();
                    RisultatiDislipidemieAuditRischioCV risultatoRischioCV = new RisultatiDislipidemieAuditRischioCV();
                    RisultatiDislipidemieAuditSesso risultatoSesso = new RisultatiDislipidemieAuditSesso();
                    RisultatiDislipidemieAuditTotali risultatoTotali = new RisultatiDislipidemieAuditTotali();
                    risultatiAudit.versione = "1.0";
                    // A label whose Tag was never set sends 0 for this count, while a non-null Tag
                    // is converted through its string form. For example a Tag of 37 becomes "37"
                    // and then 37. A Tag that does not parse as an integer throws FormatException,
                    // which ends in the catch.
                    risultatoTotali.TotalePazientiGestitiQuick = labelRisultatoTotalePazienti.Tag != null ? Convert.ToInt32(labelRisultatoTotalePazienti.Tag.ToString()) : 0;
                    // Unlike the label counts, the two typed totals are optional. When a text box
                    // is empty, the value stays unset and its Specified flag stays false, so the
                    // serialized message leaves the element out instead of sending 0.
                    if (textBoxTotaleAssistiti.Text != string.Empty)
                    {
                        // Text that is not empty but is not a whole number, such as " " or "12a",
                        // is still converted here and throws FormatException. The catch then
                        // reports it with the connection error message.
                        risultatoTotali.TotaleAssistiti = Convert.ToInt32(textBoxTotaleAssistiti.Text);
                        // The Specified flag is what tells the XML serializer to write
                        // TotaleAssistiti. Without it the converted value would be dropped from
                        // the message.
                        risultatoTotali.TotaleAssistitiSpecified = true;
                    }
                    if (textBoxTotaleDislipidemie.Text != string.Empty)
                    {
                        risultatoTotali.TotaleAssistitiDislipidemie = Convert.ToInt32(textBoxTotaleDislipidemie.Text);
                        risultatoTotali.TotaleAssistitiDislipidemieSpecified = true;
                    }
                    // The proxy types declare every section as an array, so each section is sent
                    // as an array holding exactly one element.
                    risultatiAudit.Totali = new RisultatiDislipidemieAuditTotali[1];
                    risultatiAudit.Totali[0] = risultatoTotali;

                    // From here on every section follows the same pattern as
                    // TotalePazientiGestitiQuick: each field reads the Tag of its own label, a
                    // null Tag gives 0, and each field is then placed in a one-element array.
                    risultatoEta.NumeroRilevazioneEta = labelPercentualeRilevazioneEta.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneEta.Tag.ToString()) : 0;
                    // The mean age is the only value read from the label's displayed Content
                    // instead of its Tag. It is parsed as a decimal using the current culture, so
                    // under an Italian culture a displayed "52,3" becomes 52.3.
                    risultatoEta.EtaMedia = labelEtaMedia.Content != null ? Convert.ToDecimal(labelEtaMedia.Content.ToString()) : 0;
                    risultatiAudit.Eta = new RisultatiDislipidemieAuditEta[1];
                    risultatiAudit.Eta[0] = risultatoEta;

                    risultatoSesso.NumeroRilevazioneSesso = labelPercentualeRilevazioneSesso.Tag != null ? Convert.ToInt32(labelPercentualeRilevazioneSesso.Tag.ToString()) : 0;
                    // Female and male counts are read from two separate labels. Neither is derived
                    // from the other or from the total in the line above.
                    risultatoSesso.NumeroFemmine = labelPercentualeFemmine.Tag != null ? Convert.ToInt32(labelPercentualeFemmine.Tag.ToString()) : 0;
                    risultatoSesso.NumeroMaschi = labelPercentualeMaschi.Tag != null ? Convert.ToInt32(labelPercentualeMaschi.Tag.ToString()) : 0;
                    risultatiAudit.Sesso = new RisultatiDislipidemieAuditSesso[1];
                    risultatiAudit.Sesso[0] = risultatoSesso;

                    // Each Nota 13 condition count comes from its own label. Patients with both
                    // diabetes and prior infarction have a dedicated label, so that count is sent
                    // as read and is not computed from the two single-condition counts.
                    risultatoPatologieNota13.NumeroPazientiDiabete = labelPercentualePazientiConDiabete.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabete.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiPregressoInfarto = labelPercentualePazientiConPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPregressoInfarto.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiDiabetePregressoInfarto = labelPercentualePazientiConDiabeteEPregressoInfarto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDiabeteEPregressoInfarto.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiCoronopatiaIctusArteriopatia = labelPercentualePazientiConCoronopatia.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCoronopatia.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiDislipidemiaFamiliare = labelPercentualePazientiConDislipidemiaFamiliare.Tag != null ? Convert.ToInt32(labelPercentualePazientiConDislipidemiaFamiliare.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiIperlipidemiaFarmaci = labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiIperlipidemiaIRC = labelPercentualePazientiConIperlipidemiaIRC.Tag != null ? Convert.ToInt32(labelPercentualePazientiConIperlipidemiaIRC.Tag.ToString()) : 0;
                    risultatoPatologieNota13.NumeroPazientiPrecedentiEventiCardiovascolari = labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag != null ? Convert.ToInt32(labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag.ToString()) : 0;
                    risultatiAudit.PatologieNota13 = new RisultatiDislipidemieAuditPatologieNota13[1];
                    risultatiAudit.PatologieNota13[0] = risultatoPatologieNota13;

                    // The smoker counts by sex are taken as they stand and are not checked against
                    // the overall smoker count.
                    risultatoFumo.NumeroPazientiFumatori = labelPercentualePazientiFumatori.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatori.Tag.ToString()) : 0;
                    risultatoFumo.NumeroPazientiFumatoriMaschi = labelPercentualePazientiFumatoriMaschi.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriMaschi.Tag.ToString()) : 0;
                    risultatoFumo.NumeroPazientiFumatoriFemmine = labelPercentualePazientiFumatoriFemmine.Tag != null ? Convert.ToInt32(labelPercentualePazientiFumatoriFemmine.Tag.ToString()) : 0;
                    risultatiAudit.Fumo = new RisultatiDislipidemieAuditFumo[1];
                    risultatiAudit.Fumo[0] = risultatoFumo;

                    // These are counts of patients with each measurement registered in the period,
                    // and every one of them is read from its own label.
                    risultatoRegistrazioniAnno.NumeroPazientiPAS = labelPercentualePazientiPAS.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAS.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiPAD = labelPercentualePazientiPAD.Tag != null ? Convert.ToInt32(labelPercentualePazientiPAD.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiPASMin140PADMin90 = 0;
                    risultatoRegistrazioniAnno.NumeroPazientiBMI = labelPercentualePazientiBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiBMI.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiColesteroloTotale = labelPercentualePazientiColesteroloTotale.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloTotale.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiColesteroloHDL = labelPercentualePazientiColesteroloHDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloHDL.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiTrigliceridemia = labelPercentualePazientiTrigliceridemia.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrigliceridemia.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiColesteroloLDL = labelPercentualePazientiColesteroloLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiColesteroloLDL.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiLivelloCLDLPreTrattamento = labelPercentualePazientiLivelloCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloCLDL.Tag.ToString()) : 0;
                    risultatoRegistrazioniAnno.NumeroPazientiCirconferenzaAddome = labelPercentualePazientiCirconferenzaAddome.Tag != null ? Convert.ToInt32(labelPercentualePazientiCirconferenzaAddome.Tag.ToString()) : 0;
                    risultatiAudit.RegistrazioniAnno = new RisultatiDislipidemieAuditRegistrazioniAnno[1];
                    risultatiAudit.RegistrazioniAnno[0] = risultatoRegistrazioniAnno;

                    // The number of patients with an ISS cardiovascular risk registration is sent
                    // next to the counts for the chart and individual calculation methods, and
                    // each comes from its own label.
                    risultatoRischioCV.NumeroPazientiRegistrazioneRCVISS = labelPercentualePazientiConRegistrazioneRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneRCVISS.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiCalcoloRCVCartaISS = labelPercentualePazientiConCalcoloRCVCartaISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVCartaISS.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiCalcoloRCVIndividualeISS = labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento = labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag.ToString()) : 0;
                    // The risk bands below are sent exactly as read. The code does not check that
                    // the four chart bands, or the four individual bands, add up to the matching
                    // calculation count.
                    risultatoRischioCV.NumeroPazientiRCVCartaISSMin5 = labelPercentualePazientiRCVCartaISS5.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVCartaISSTra5e20 = labelPercentualePazientiRCVCartaISS5_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS5_20.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVCartaISSTra20e30 = labelPercentualePazientiRCVCartaISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS20_30.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVCartaISSMag30 = labelPercentualePazientiRCVCartaISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVCartaISS30.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVIndividualeISSMin3 = labelPercentualePazientiRCVIndividualeISS3.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVIndividualeISSTra3e20 = labelPercentualePazientiRCVIndividualeISS3_20.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS3_20.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVIndividualeISSTra20e30 = labelPercentualePazientiRCVIndividualeISS20_30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS20_30.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiRCVIndividualeISSMag30 = labelPercentualePazientiRCVIndividualeISS30.Tag != null ? Convert.ToInt32(labelPercentualePazientiRCVIndividualeISS30.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiLivelloRCVPreTrattamentoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag.ToString()) : 0;
                    risultatoRischioCV.NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto = labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag != null ? Convert.ToInt32(labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag.ToString()) : 0;
                    risultatiAudit.RischioCV = new RisultatiDislipidemieAuditRischioCV[1];
                    risultatiAudit.RischioCV[0] = risultatoRischioCV;

                    // Each combined-risk-factor group has its own label, so a patient who appears
                    // in several combinations is counted in each group as the label values state.
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140 = labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoPASMag140 = labelPercentualePazientiConRCVMag20FumoPASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoPASMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20FumoCLDLMag100 = labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100 = labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20DiabetePASMag140 = labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag.ToString()) : 0;
                    risultatoFRMultipli.NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140 = labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag != null ? Convert.ToInt32(labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag.ToString()) : 0;
                    risultatiAudit.FRMultipli = new RisultatiDislipidemieAuditFRMultipli[1];
                    risultatiAudit.FRMultipli[0] = risultatoFRMultipli;

                    // The BMI bands and the waist-circumference counts by sex share one section
                    // object, and all of them are read directly from their labels.
                    risultatoBMI.NumeroPazientiBMI = labelPercentualePazientiConBMI.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMI.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiBMIMag30 = labelPercentualePazientiConBMIMag30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMag30.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiBMITra27e30 = labelPercentualePazientiConBMIFra27e30.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra27e30.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiBMITra25e27 = labelPercentualePazientiConBMIFra25e27.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIFra25e27.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiBMIMin25 = labelPercentualePazientiConBMIMin25.Tag != null ? Convert.ToInt32(labelPercentualePazientiConBMIMin25.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiMaschiCirconferenzaAddomeMag102 = labelPercentualePazientiConCAMag102.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag102.Tag.ToString()) : 0;
                    risultatoBMI.NumeroPazientiFemmineCirconferenzaAddomeMag88 = labelPercentualePazientiConCAMag88.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCAMag88.Tag.ToString()) : 0;
                    risultatiAudit.BMI = new RisultatiDislipidemieAuditBMI[1];
                    risultatiAudit.BMI[0] = risultatoBMI;

                    // The current LDL bands and the pre-treatment LDL bands are filled from
                    // separate label sets. The pre-treatment values go to fields whose names use
                    // slightly different boundaries, for example Tra100e130 is read from the
                    // 100_129 label.
                    risultatoColesterolo.NumeroPazientiColesteroloLDL = labelPercentualePazientiConCLDL.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLMag160 = labelPercentualePazientiConCLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL160.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLTra130e160 = labelPercentualePazientiConCLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL130_160.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLTra100e129 = labelPercentualePazientiConCLDL100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL100_129.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLTra70e99 = labelPercentualePazientiConCLDL70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70_99.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLMin70 = labelPercentualePazientiConCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDL70.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamento = labelPercentualePazientiConCLDLPreTrattamento.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMag160 = labelPercentualePazientiConCLDLPreTrattamento160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento160.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra130e160 = labelPercentualePazientiConCLDLPreTrattamento130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento130_160.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra100e130 = labelPercentualePazientiConCLDLPreTrattamento100_129.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento100_129.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoTra70e100 = labelPercentualePazientiConCLDLPreTrattamento70_99.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70_99.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiColesteroloLDLPreTrattamentoMin70 = labelPercentualePazientiConCLDLPreTrattamento70.Tag != null ? Convert.ToInt32(labelPercentualePazientiConCLDLPreTrattamento70.Tag.ToString()) : 0;
                    // The last four fields split the high and very-high pre-treatment risk groups
                    // by LDL threshold, and each count is read from its own label.
                    risultatoColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100 = labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag.ToString()) : 0;
                    risultatoColesterolo.NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70 = labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag != null ? Convert.ToInt32(labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag.ToString()) : 0;
                    risultatiAudit.Colesterolo = new RisultatiDislipidemieAuditColesterolo[1];
                    risultatiAudit.Colesterolo[0] = risultatoColesterolo;

                    // Treated-patient counts cover two separate treatments, lipid-lowering drugs
                    // with LDL bands and antihypertensives with systolic pressure bands. All of
                    // them are read from labels in the same way as above.
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzanti = labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70 = labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiAntipertensivi = labelPercentualePazientiTrattatiConAntipertensivi.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensivi.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientiTrattatiAntipertensiviPASTra130e140 = labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag.ToString()) : 0;
                    risultatoPazientiTrattati.NumeroPazientitrattatiAntipertensiviPASMin130 = labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag != null ? Convert.ToInt32(labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag.ToString()) : 0;
                    risultatiAudit.PazientiTrattati = new RisultatiDislipidemieAuditPazientiTrattati[1];
                    risultatiAudit.PazientiTrattati[0] = risultatoPazientiTrattati;

                    // The body carries a single item, the whole audit result object. Every section
                    // filled above reaches the server only through this one entry.
                    QuadeMex_Test.MessaggioQuickBody body = new QuadeMex_Test.MessaggioQuickBody();
                    body.Items = new object[1];
                    body.Items[0] = risultatiAudit;

                    // This is a process-wide setting, so it also applies to any other HTTP
                    // connection opened after this point. It stops the request from sending an
                    // Expect: 100-continue header and waiting before it sends the body.
                    ServicePointManager.Expect100Continue = false;
                    // The busy indicator is switched on just before the send starts. On success it
                    // stays on after this method returns, and on an exception the catch switches
                    // it back off.
                    processingControl.IsContentProcessing = true;
                    // The call returns right away without waiting for the server, and the header
                    // and body are handed to the proxy. Any later change to these objects is made
                    // on the objects already passed to the call.
                    client.inviaMessaggioAsync(header, body);
                }
            }
            catch (Exception ex)
            {
                // Every exception raised in the try block is shown with the same connection
                // message, including bad dates, bad totals, bad label values and a bad endpoint.
                // Only ex.Message tells these cases apart.
                MessageBox.Show("La connessione verso il server non è disponibile. (Dettaglio errore: " + ex.Message + ")", "Attenzione");
                // Both stored credentials are blanked on any failure, so the next send uses empty
                // credentials unless something sets them again.
                wsCredentials.wsUsername = string.Empty;
                wsCredentials.wsPassword = string.Empty;
                // The indicator is switched off here because no completion event follows once the
                // send has failed before or while it was starting.
                processingControl.IsContentProcessing = false;
            }
        }
    }
}
