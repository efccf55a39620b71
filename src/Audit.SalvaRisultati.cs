/*
 * Copies the figures shown in the audit window into an XML summary, then saves that summary to a
 * file or hands it to a print window; it can also save the patient-record document the window
 * holds. CreaRisultatiAuditXML is the only builder of the summary. Both the save-results handler
 * and the print handler call it on every click, so each output is a snapshot of the controls at
 * that moment, not of any stored model. The patient-list save works on the shared elencoPazienti
 * document instead, and it changes that document by adding a version attribute before writing it
 * out.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Builds a new document on every call by reading the display state of the controls: date
        /// pickers, text boxes and label Content. No statistic is computed or parsed here. Each
        /// value is copied as text, so whatever a control shows, including text that is not a
        /// number, ends up in the file unchanged. When a control is empty, the fallback depends on
        /// the field. A date picker without a value and a null EtaMedia label give an empty
        /// element. Every other null label and every empty text box gives "0%".
        /// </summary>
        private XDocument CreaRisultatiAuditXML()
        {
            // XDocument.Save writes this as the header, with version 1.0, UTF-8 encoding and
            // standalone="yes". The encoding named here is the one used when the document is
            // written to a file.
            XDeclaration dichiarazione = new XDeclaration("1.0", "utf-8", "yes");
            // Builds the root RisultatiDislipidemieAudit with a versione attribute of "1.0" and
            // one child element per displayed figure, in argument order. Most label values go
            // through TrimEnd(' '), which strips trailing spaces only. For example, Content "12.5
            // " becomes "12.5", while leading spaces, tabs and inner spaces are kept.
            // TotalePazientiGestitiQuick and EtaMedia are written without trimming. Dates use
            // ToShortDateString, so their format follows the current culture of the machine. A
            // text box holding only spaces is not String.Empty and is written as is. StampaAudit
            // receives this same document, so renaming or reordering elements also changes what
            // the print window gets.
            XDocument schemaRisultatiXML = new XDocument(dichiarazione,
                new XElement("RisultatiDislipidemieAudit",
                    new XAttribute("versione", "1.0"),
                    new XElement("DataInizioAudit", datePickerDataInizio.Value.HasValue ? datePickerDataInizio.Value.Value.ToShortDateString() : ""),
                    new XElement("DataFineAudit", datePickerDataFine.Value.HasValue ? datePickerDataFine.Value.Value.ToShortDateString() : ""),
                    new XElement("TotalePazientiGestitiQuick", labelRisultatoTotalePazienti.Content != null ? labelRisultatoTotalePazienti.Content.ToString() : "0%"),
                    new XElement("TotaleAssistiti", textBoxTotaleAssistiti.Text != String.Empty ? textBoxTotaleAssistiti.Text : "0%"),
                    new XElement("TotaleAssistitiDislipidemie", textBoxTotaleDislipidemie.Text != String.Empty ? textBoxTotaleDislipidemie.Text : "0%"),
                    new XElement("PrevalenzaAssistitiDislipidemie", labelPrevalenzaDislipidemie.Content != null ? labelPrevalenzaDislipidemie.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualeRilevazioneEta", labelPercentualeRilevazioneEta.Content != null ? labelPercentualeRilevazioneEta.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("EtaMedia", labelEtaMedia.Content != null ? labelEtaMedia.Content.ToString() : ""),
                    new XElement("PercentualeRilevazioneSesso", labelPercentualeRilevazioneSesso.Content != null ? labelPercentualeRilevazioneSesso.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualeFemmine", labelPercentualeFemmine.Content != null ? labelPercentualeFemmine.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualeMaschi", labelPercentualeMaschi.Content != null ? labelPercentualeMaschi.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiDiabete", labelPercentualePazientiConDiabete.Content != null ? labelPercentualePazientiConDiabete.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiPregressoInfarto", labelPercentualePazientiConPregressoInfarto.Content != null ? labelPercentualePazientiConPregressoInfarto.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiDiabetePregressoInfarto", labelPercentualePazientiConDiabeteEPregressoInfarto.Content != null ? labelPercentualePazientiConDiabeteEPregressoInfarto.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiCoronopatiaIctusArteriopatia", labelPercentualePazientiConCoronopatia.Content != null ? labelPercentualePazientiConCoronopatia.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiDislipidemiaFamiliare", labelPercentualePazientiConDislipidemiaFamiliare.Content != null ? labelPercentualePazientiConDislipidemiaFamiliare.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiIperlipidemiaFarmaci", labelPercentualePazientiConIperlipidemiaDaFarmaci.Content != null ? labelPercentualePazientiConIperlipidemiaDaFarmaci.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiIperlipidemiaIRC", labelPercentualePazientiConIperlipidemiaIRC.Content != null ? labelPercentualePazientiConIperlipidemiaIRC.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiPrecedentiEventiCardiovascolari", labelPercentualePazientiConPrecedentiEventiCardiovascolari.Content != null ? labelPercentualePazientiConPrecedentiEventiCardiovascolari.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiFumatori", labelPercentualePazientiFumatori.Content != null ? labelPercentualePazientiFumatori.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiFumatoriMaschi", labelPercentualePazientiFumatoriMaschi.Content != null ? labelPercentualePazientiFumatoriMaschi.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiFumatoriFemmine", labelPercentualePazientiFumatoriFemmine.Content != null ? labelPercentualePazientiFumatoriFemmine.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiPAS", labelPercentualePazientiPAS.Content != null ? labelPercentualePazientiPAS.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiPAD", labelPercentualePazientiPAD.Content != null ? labelPercentualePazientiPAD.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMI", labelPercentualePazientiBMI.Content != null ? labelPercentualePazientiBMI.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloTotale", labelPercentualePazientiColesteroloTotale.Content != null ? labelPercentualePazientiColesteroloTotale.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloHDL", labelPercentualePazientiColesteroloHDL.Content != null ? labelPercentualePazientiColesteroloHDL.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrigliceridemia", labelPercentualePazientiTrigliceridemia.Content != null ? labelPercentualePazientiTrigliceridemia.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDL", labelPercentualePazientiColesteroloLDL.Content != null ? labelPercentualePazientiColesteroloLDL.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloCLDLPreTrattamento", labelPercentualePazientiLivelloCLDL.Content != null ? labelPercentualePazientiLivelloCLDL.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiCirconferenzaAddome", labelPercentualePazientiCirconferenzaAddome.Content != null ? labelPercentualePazientiCirconferenzaAddome.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRegistrazioneRCVISS", labelPercentualePazientiConRegistrazioneRCVISS.Content != null ? labelPercentualePazientiConRegistrazioneRCVISS.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiCalcoloRCVCartaISS", labelPercentualePazientiConCalcoloRCVCartaISS.Content != null ? labelPercentualePazientiConCalcoloRCVCartaISS.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiCalcoloRCVIndividualeISS", labelPercentualePazientiConCalcoloRCVIndividualeISS.Content != null ? labelPercentualePazientiConCalcoloRCVIndividualeISS.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRegistrazioneLivelloRCVISSPreTrattamento", labelPercentualePazientiConRegistrazioneLivelloRCVISS.Content != null ? labelPercentualePazientiConRegistrazioneLivelloRCVISS.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVCartaISSMin5", labelPercentualePazientiRCVCartaISS5.Content != null ? labelPercentualePazientiRCVCartaISS5.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVCartaISSTra5e20", labelPercentualePazientiRCVCartaISS5_20.Content != null ? labelPercentualePazientiRCVCartaISS5_20.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVCartaISSTra20e30", labelPercentualePazientiRCVCartaISS20_30.Content != null ? labelPercentualePazientiRCVCartaISS20_30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVCartaISSMag30", labelPercentualePazientiRCVCartaISS30.Content != null ? labelPercentualePazientiRCVCartaISS30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndividualeISSMin3", labelPercentualePazientiRCVIndividualeISS3.Content != null ? labelPercentualePazientiRCVIndividualeISS3.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndividualeISSTra3e20", labelPercentualePazientiRCVIndividualeISS3_20.Content != null ? labelPercentualePazientiRCVIndividualeISS3_20.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndividualeISSTra20e30", labelPercentualePazientiRCVIndividualeISS20_30.Content != null ? labelPercentualePazientiRCVIndividualeISS20_30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndividualeISSMag30", labelPercentualePazientiRCVIndividualeISS30.Content != null ? labelPercentualePazientiRCVIndividualeISS30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoAlto", labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Content != null ? labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoMoltoAlto", labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Content != null ? labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Content != null ? labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Content != null ? labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoDiabetePASMag140", labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Content != null ? labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoDiabeteCLDLMag100", labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Content != null ? labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Content != null ? labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoPASMag140", labelPercentualePazientiConRCVMag20FumoPASMag140.Content != null ? labelPercentualePazientiConRCVMag20FumoPASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20FumoCLDLMag100", labelPercentualePazientiConRCVMag20FumoCLDLMag100.Content != null ? labelPercentualePazientiConRCVMag20FumoCLDLMag100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20DiabeteCLDLMag100", labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Content != null ? labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20DiabetePASMag140", labelPercentualePazientiConRCVMag20DiabetePASMag140.Content != null ? labelPercentualePazientiConRCVMag20DiabetePASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiRCVIndISSMag20CLDLMag100PASMag140", labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Content != null ? labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMI", labelPercentualePazientiConBMI.Content != null ? labelPercentualePazientiConBMI.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMIMag30", labelPercentualePazientiConBMIMag30.Content != null ? labelPercentualePazientiConBMIMag30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMITra27e30", labelPercentualePazientiConBMIFra27e30.Content != null ? labelPercentualePazientiConBMIFra27e30.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMITra25e27", labelPercentualePazientiConBMIFra25e27.Content != null ? labelPercentualePazientiConBMIFra25e27.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiBMIMin25", labelPercentualePazientiConBMIMin25.Content != null ? labelPercentualePazientiConBMIMin25.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiMaschiCirconferenzaAddomeMag102", labelPercentualePazientiConCAMag102.Content != null ? labelPercentualePazientiConCAMag102.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiFemmineCirconferenzaAddomeMag88", labelPercentualePazientiConCAMag88.Content != null ? labelPercentualePazientiConCAMag88.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDL", labelPercentualePazientiConCLDL.Content != null ? labelPercentualePazientiConCLDL.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLMag160", labelPercentualePazientiConCLDL160.Content != null ? labelPercentualePazientiConCLDL160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLTra130e160", labelPercentualePazientiConCLDL130_160.Content != null ? labelPercentualePazientiConCLDL130_160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLTra100e129", labelPercentualePazientiConCLDL100_129.Content != null ? labelPercentualePazientiConCLDL100_129.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLTra70e99", labelPercentualePazientiConCLDL70_99.Content != null ? labelPercentualePazientiConCLDL70_99.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLMin70", labelPercentualePazientiConCLDL70.Content != null ? labelPercentualePazientiConCLDL70.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamento", labelPercentualePazientiConCLDLPreTrattamento.Content != null ? labelPercentualePazientiConCLDLPreTrattamento.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamentoMag160", labelPercentualePazientiConCLDLPreTrattamento160.Content != null ? labelPercentualePazientiConCLDLPreTrattamento160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamentoTra130e160", labelPercentualePazientiConCLDLPreTrattamento130_160.Content != null ? labelPercentualePazientiConCLDLPreTrattamento130_160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamentoTra100e130", labelPercentualePazientiConCLDLPreTrattamento100_129.Content != null ? labelPercentualePazientiConCLDLPreTrattamento100_129.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamentoTra70e100", labelPercentualePazientiConCLDLPreTrattamento70_99.Content != null ? labelPercentualePazientiConCLDLPreTrattamento70_99.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiColesteroloLDLPreTrattamentoMin70", labelPercentualePazientiConCLDLPreTrattamento70.Content != null ? labelPercentualePazientiConCLDLPreTrattamento70.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMag100", labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Content != null ? labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100", labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Content != null ? labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70", labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Content != null ? labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70", labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Content != null ? labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzanti", labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzantiCLDLMag160", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzantiCLDLTra130e160", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzantiCLDLTra100e130", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzantiCLDLTra70e100", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiIpocolesterolemizzantiCLDLMin70", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Content != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiAntipertensivi", labelPercentualePazientiTrattatiConAntipertensivi.Content != null ? labelPercentualePazientiTrattatiConAntipertensivi.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientiTrattatiAntipertensiviPASTra130e140", labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Content != null ? labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Content.ToString().TrimEnd(' ') : "0%"),
                    new XElement("PercentualePazientitrattatiAntipertensiviPASMin130", labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Content != null ? labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Content.ToString().TrimEnd(' ') : "0%")
                    )
                );
            // The caller owns the returned document. Since each call builds a fresh tree, saving
            // or printing one snapshot never affects another.
            return schemaRisultatiXML;
        }
        /// <summary>
        /// Saves the audit summary built by CreaRisultatiAuditXML to an XML file chosen by the user.
        /// </summary>
        private void menuItemSalvaRisultati_Click(object sender, RoutedEventArgs e)
        {
            // A fresh dialog is created on each click, so the folder and file name below are reset
            // every time rather than remembered from the previous save.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // The filter string pairs a description with a pattern, separated by "|". Only *.xml
            // files are listed, and the dialog adds the extension if the user types a bare name.
            dlg.Filter = "Risultati Audit Dislipidemie (*.xml)|*.xml";
            // Opens in the user's Documents folder, whatever folder was last used.
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Suggests a default name. After the dialog is confirmed, FileName holds the full path
            // the user picked.
            dlg.FileName = "RisultatiAuditDislipidemie.xml";

            // ShowDialog returns a nullable bool. Comparing with true treats both cancel (false)
            // and null as "do not save".
            if (dlg.ShowDialog() == true)
            {
                // The try covers building the document as well as writing it, so a failure while
                // reading the controls is reported the same way as an I/O error.
                try
                {
                    // The summary is built only after a path is chosen, so it reflects the
                    // controls at the moment of confirmation. Save overwrites an existing file at
                    // that path. The dialog's default overwrite prompt is the only confirmation.
                    CreaRisultatiAuditXML().Save(dlg.FileName);
                }
                catch (Exception msg)
                {
                    // Any exception, such as a denied path or a locked file, is shown as a warning
                    // captioned with this window's Title. Nothing is rethrown, and no partial-file
                    // cleanup happens here.
                    MessageBox.Show("Non è possibile salvare il file: " + msg.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
        /// <summary>
        /// Opens a print preview of the current summary, unless a StampaMaschera window owned by
        /// this one is already open. In that case the existing window is brought back instead. This
        /// keeps repeated clicks from stacking windows.
        /// </summary>
        private void StampaAudit_Click(object sender, RoutedEventArgs e)
        {
            // Records whether at least one matching owned window was found. It decides below
            // whether a new window is created.
            Boolean isStampaMascheraOpen = false;
            // OwnedWindows lists only windows whose Owner is this window. A StampaMaschera opened
            // some other way is not seen here.
            foreach (Window s in OwnedWindows)
            {
                // The type test also matches subclasses of StampaMaschera. The loop has no break,
                // so every matching window is handled, not just the first.
                if (s is StampaMaschera)
                {
                    // Restores a minimized or maximized window to normal size before focusing it,
                    // so it becomes visible again.
                    s.WindowState = WindowState.Normal;
                    // Each matching window is focused in turn. With several matches, the last one
                    // handled keeps focus.
                    s.Focus();
                    // The flag only goes from false to true, so one match is enough to skip
                    // creating a new window.
                    isStampaMascheraOpen = true;
                }
            }

            // Reached with the flag still false only when no owned window passed the type test.
            if (isStampaMascheraOpen == false)
            {
                // Takes a fresh snapshot at click time. A window that already exists keeps the
                // snapshot it was given and is not refreshed by a later click.
                XDocument risultatiXML = CreaRisultatiAuditXML();
                // The print window receives the document itself, so the values it shows are fixed
                // when it is created.
                StampaAudit stampaaudit = new StampaAudit(risultatiXML);
                // Setting Owner adds the new window to this window's OwnedWindows, which the loop
                // above scans on later clicks. In WPF, owned windows also stay above their owner
                // and close together with it.
                stampaaudit.Owner = this;
                // Show is modeless, so the audit window stays usable while the print window is
                // open.
                stampaaudit.Show();
            }
        }
        /// <summary>
        /// Writes the entire elencoPazienti document, the patient records rather than the computed
        /// summary, to a file the user chooses. The same dialog and error handling are used as for
        /// saving the results.
        /// </summary>
        private void menuItemSalvaAuditXML_Click(object sender, RoutedEventArgs e)
        {
            // The version attribute stays on elencoPazienti for the rest of the window's life, and
            // elencoPazienti must have a root element here. It is added only when the root has no
            // attributes at all. A root that already carries any attribute, even an unrelated one,
            // is saved without "versione". Because of this check, repeated saves do not try to add
            // a duplicate attribute, which would throw.
            if (elencoPazienti.Root.HasAttributes == false)
            {
                // The attribute is added before the dialog opens. Cancelling the dialog therefore
                // still leaves the document changed in memory.
                elencoPazienti.Root.Add(new XAttribute("versione", "1.0"));
            }

            // A separate dialog with its own filter and default name keeps the patient-record file
            // distinct from the results summary file.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // Same description|pattern format as the results dialog, listing only .xml files.
            dlg.Filter = "Schede Audit Dislipidemie (*.xml)|*.xml";
            // Always starts in the user's Documents folder.
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Default name for the patient records. It differs from
            // RisultatiAuditDislipidemie.xml, so accepting the defaults in both dialogs does not
            // overwrite one file with the other.
            dlg.FileName = "SchedeDislipidemieAudit.xml";


            // Only an explicit true confirms the save. Cancel and null leave the disk unchanged,
            // though the attribute added above stays on the document.
            if (dlg.ShowDialog() == true)
            {
                // Only the write is inside the try. The Root access before the dialog is outside
                // it.
                try
                {
                    // Saves the live shared document, including its declaration if one exists and
                    // the version attribute stamped above. An existing file at the chosen path is
                    // replaced.
                    elencoPazienti.Save(dlg.FileName);
                }
                catch (Exception msg)
                {
                    // Reports any write failure as a warning captioned with this window's Title.
                    // The in-memory elencoPazienti is left as it was, so the user can retry with
                    // another path.
                    MessageBox.Show("Non è possibile salvare il file: " + msg.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
    }
}
