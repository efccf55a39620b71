/*
 * Exports the numeric audit results shown in the Audit window to an XML file that the user
 * chooses. A single click handler reads the values already placed on the window's labels and text
 * boxes and builds an in-memory XML document grouped into themed sections. It then asks for a
 * destination path and saves the document there. No figure is calculated here: every value comes
 * from control state that other code must set before this runs, and a missing value is written as
 * "0". A failed save is reported in a message box and is not propagated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CarlosAg.ExcelXmlWriter;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Handler for the save-numeric-results menu item. It works in two phases: it first
        /// assembles the complete XDocument from the current control state, then shows the save
        /// dialog. So the figures written are those on screen at the moment of the click, and the
        /// document is built even if the user then cancels. The root element
        /// RisultatiDislipidemieAudit carries versione="1.0" and holds eleven sections in a fixed
        /// order, from Totali to PazientiTrattati. Some element names repeat across sections, such
        /// as NumeroPazientiBMI and NumeroPazientiColesteroloLDL, so a value can only be identified
        /// by its parent section.
        /// </summary>
        private void menuItemSalvaRisultatiNumerici_Click(object sender, RoutedEventArgs e)
        {
            // Each leaf takes its text from a control by one pattern. If the Tag is null, the
            // literal "0" is written. Otherwise its ToString() is written with all trailing '%'
            // characters removed, so "42%" becomes "42" and "7.5%%" becomes "7.5", while a '%'
            // elsewhere stays. Values are copied as text and never parsed or validated. Three
            // leaves differ: TotalePazientiGestitiQuick is not trimmed, EtaMedia reads Content
            // instead of Tag without trimming, and the text-box totals fall back to "0" only when
            // the text is exactly empty. A null Tag and "0%" both yield "0".
            System.Xml.Linq.XDocument documentoXMLRisultati = new System.Xml.Linq.XDocument(
                new System.Xml.Linq.XDeclaration("1.0", "utf-8", "yes"),
                new System.Xml.Linq.XElement("RisultatiDislipidemieAudit",
                new System.Xml.Linq.XAttribute("versione", "1.0"),
                    new System.Xml.Linq.XElement("Totali",
                        new System.Xml.Linq.XElement("TotalePazientiGestitiQuick", labelRisultatoTotalePazienti.Tag != null ? labelRisultatoTotalePazienti.Tag.ToString() : "0"),
                        new System.Xml.Linq.XElement("TotaleAssistiti", textBoxTotaleAssistiti.Text != String.Empty ? textBoxTotaleAssistiti.Text : "0"),
                        new System.Xml.Linq.XElement("TotaleAssistitiDislipidemie", textBoxTotaleDislipidemie.Text != String.Empty ? textBoxTotaleDislipidemie.Text : "0")
                ),

                    new System.Xml.Linq.XElement("Eta",
                        new System.Xml.Linq.XElement("NumeroRilevazioneEta", labelPercentualeRilevazioneEta.Tag != null ? labelPercentualeRilevazioneEta.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("EtaMedia", labelEtaMedia.Content != null ? labelEtaMedia.Content.ToString() : "0")
                ),

                    new System.Xml.Linq.XElement("Sesso",
                        new System.Xml.Linq.XElement("NumeroRilevazioneSesso", labelPercentualeRilevazioneSesso.Tag != null ? labelPercentualeRilevazioneSesso.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroFemmine", labelPercentualeFemmine.Tag != null ? labelPercentualeFemmine.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroMaschi", labelPercentualeMaschi.Tag != null ? labelPercentualeMaschi.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),

                    new System.Xml.Linq.XElement("PatologieNota13",
                        new System.Xml.Linq.XElement("NumeroPazientiDiabete", labelPercentualePazientiConDiabete.Tag != null ? labelPercentualePazientiConDiabete.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiPregressoInfarto", labelPercentualePazientiConPregressoInfarto.Tag != null ? labelPercentualePazientiConPregressoInfarto.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiDiabetePregressoInfarto", labelPercentualePazientiConDiabeteEPregressoInfarto.Tag != null ? labelPercentualePazientiConDiabeteEPregressoInfarto.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiCoronopatiaIctusArteriopatia", labelPercentualePazientiConCoronopatia.Tag != null ? labelPercentualePazientiConCoronopatia.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiDislipidemiaFamiliare", labelPercentualePazientiConDislipidemiaFamiliare.Tag != null ? labelPercentualePazientiConDislipidemiaFamiliare.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiIperlipidemiaFarmaci", labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag != null ? labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiIperlipidemiaIRC", labelPercentualePazientiConIperlipidemiaIRC.Tag != null ? labelPercentualePazientiConIperlipidemiaIRC.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiPrecedentiEventiCardiovascolari", labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag != null ? labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")       
                ),                 

                    new System.Xml.Linq.XElement("Fumo",
                        new System.Xml.Linq.XElement("NumeroPazientiFumatori", labelPercentualePazientiFumatori.Tag != null ? labelPercentualePazientiFumatori.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiFumatoriMaschi", labelPercentualePazientiFumatoriMaschi.Tag != null ? labelPercentualePazientiFumatoriMaschi.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiFumatoriFemmine", labelPercentualePazientiFumatoriFemmine.Tag != null ? labelPercentualePazientiFumatoriFemmine.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")       
                ),                
                
                    new System.Xml.Linq.XElement("RegistrazioniAnno",
                        new System.Xml.Linq.XElement("NumeroPazientiPAS", labelPercentualePazientiPAS.Tag != null ? labelPercentualePazientiPAS.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiPAD", labelPercentualePazientiPAD.Tag != null ? labelPercentualePazientiPAD.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiBMI", labelPercentualePazientiBMI.Tag != null ? labelPercentualePazientiBMI.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloTotale", labelPercentualePazientiColesteroloTotale.Tag != null ? labelPercentualePazientiColesteroloTotale.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloHDL", labelPercentualePazientiColesteroloHDL.Tag != null ? labelPercentualePazientiColesteroloHDL.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrigliceridemia", labelPercentualePazientiTrigliceridemia.Tag != null ? labelPercentualePazientiTrigliceridemia.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDL", labelPercentualePazientiColesteroloLDL.Tag != null ? labelPercentualePazientiColesteroloLDL.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloCLDLPreTrattamento", labelPercentualePazientiLivelloCLDL.Tag != null ? labelPercentualePazientiLivelloCLDL.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiCirconferenzaAddome", labelPercentualePazientiCirconferenzaAddome.Tag != null ? labelPercentualePazientiCirconferenzaAddome.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),
               
                    new System.Xml.Linq.XElement("RischioCV",
                        new System.Xml.Linq.XElement("NumeroPazientiRegistrazioneRCVISS", labelPercentualePazientiConRegistrazioneRCVISS.Tag != null ? labelPercentualePazientiConRegistrazioneRCVISS.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiCalcoloRCVCartaISS", labelPercentualePazientiConCalcoloRCVCartaISS.Tag != null ? labelPercentualePazientiConCalcoloRCVCartaISS.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiCalcoloRCVIndividualeISS", labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag != null ? labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento", labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag != null ? labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVCartaISSMin5", labelPercentualePazientiRCVCartaISS5.Tag != null ? labelPercentualePazientiRCVCartaISS5.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVCartaISSTra5e20", labelPercentualePazientiRCVCartaISS5_20.Tag != null ? labelPercentualePazientiRCVCartaISS5_20.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVCartaISSTra20e30", labelPercentualePazientiRCVCartaISS20_30.Tag != null ? labelPercentualePazientiRCVCartaISS20_30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVCartaISSMag30", labelPercentualePazientiRCVCartaISS30.Tag != null ? labelPercentualePazientiRCVCartaISS30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndividualeISSMin3", labelPercentualePazientiRCVIndividualeISS3.Tag != null ? labelPercentualePazientiRCVIndividualeISS3.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndividualeISSTra3e20", labelPercentualePazientiRCVIndividualeISS3_20.Tag != null ? labelPercentualePazientiRCVIndividualeISS3_20.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndividualeISSTra20e30", labelPercentualePazientiRCVIndividualeISS20_30.Tag != null ? labelPercentualePazientiRCVIndividualeISS20_30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndividualeISSMag30", labelPercentualePazientiRCVIndividualeISS30.Tag != null ? labelPercentualePazientiRCVIndividualeISS30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoAlto", labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag != null ? labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto", labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag != null ? labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),                
                
                    new System.Xml.Linq.XElement("FRMultipli",
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag != null ? labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag != null ? labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140", labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag != null ? labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100", labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag != null ? labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140", labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag != null ? labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoPASMag140", labelPercentualePazientiConRCVMag20FumoPASMag140.Tag != null ? labelPercentualePazientiConRCVMag20FumoPASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20FumoCLDLMag100", labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag != null ? labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100", labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag != null ? labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20DiabetePASMag140", labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag != null ? labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140", labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag != null ? labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),
                                
                    new System.Xml.Linq.XElement("BMI",
                        new System.Xml.Linq.XElement("NumeroPazientiBMI", labelPercentualePazientiConBMI.Tag != null ? labelPercentualePazientiConBMI.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiBMIMag30", labelPercentualePazientiConBMIMag30.Tag != null ? labelPercentualePazientiConBMIMag30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiBMITra27e30", labelPercentualePazientiConBMIFra27e30.Tag != null ? labelPercentualePazientiConBMIFra27e30.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiBMITra25e27", labelPercentualePazientiConBMIFra25e27.Tag != null ? labelPercentualePazientiConBMIFra25e27.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiBMIMin25", labelPercentualePazientiConBMIMin25.Tag != null ? labelPercentualePazientiConBMIMin25.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiMaschiCirconferenzaAddomeMag102", labelPercentualePazientiConCAMag102.Tag != null ? labelPercentualePazientiConCAMag102.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiFemmineCirconferenzaAddomeMag88", labelPercentualePazientiConCAMag88.Tag != null ? labelPercentualePazientiConCAMag88.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),
                
                    new System.Xml.Linq.XElement("Colesterolo",
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDL", labelPercentualePazientiConCLDL.Tag != null ? labelPercentualePazientiConCLDL.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLMag160", labelPercentualePazientiConCLDL160.Tag != null ? labelPercentualePazientiConCLDL160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLTra130e160", labelPercentualePazientiConCLDL130_160.Tag != null ? labelPercentualePazientiConCLDL130_160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLTra100e129", labelPercentualePazientiConCLDL100_129.Tag != null ? labelPercentualePazientiConCLDL100_129.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLTra70e99", labelPercentualePazientiConCLDL70_99.Tag != null ? labelPercentualePazientiConCLDL70_99.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLMin70", labelPercentualePazientiConCLDL70.Tag != null ? labelPercentualePazientiConCLDL70.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamento", labelPercentualePazientiConCLDLPreTrattamento.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamentoMag160", labelPercentualePazientiConCLDLPreTrattamento160.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamentoTra130e160", labelPercentualePazientiConCLDLPreTrattamento130_160.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento130_160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamentoTra100e130", labelPercentualePazientiConCLDLPreTrattamento100_129.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento100_129.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamentoTra70e100", labelPercentualePazientiConCLDLPreTrattamento70_99.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento70_99.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiColesteroloLDLPreTrattamentoMin70", labelPercentualePazientiConCLDLPreTrattamento70.Tag != null ? labelPercentualePazientiConCLDLPreTrattamento70.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),                        
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100", labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag != null ? labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100", labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag != null ? labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70", labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag != null ? labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70", labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag != null ? labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                ),                
                
                    new System.Xml.Linq.XElement("PazientiTrattati",
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzanti", labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70", labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag != null ? labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiAntipertensivi", labelPercentualePazientiTrattatiConAntipertensivi.Tag != null ? labelPercentualePazientiTrattatiConAntipertensivi.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientiTrattatiAntipertensiviPASTra130e140", labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag != null ? labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag.ToString().TrimEnd(new char[] { '%' }) : "0"),
                        new System.Xml.Linq.XElement("NumeroPazientitrattatiAntipertensiviPASMin130", labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag != null ? labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag.ToString().TrimEnd(new char[] { '%' }) : "0")
                )
                )
                );
            
            // The dialog is created only after the document exists and lives only for this call.
            // Microsoft.Win32.SaveFileDialog is the WPF wrapper around the system save dialog. It
            // does not create or open the file itself; it only returns the path the user picked,
            // and the Save call below does the writing.
            Microsoft.Win32.SaveFileDialog saveFileDialogSalvaRisultati = new Microsoft.Win32.SaveFileDialog();
            // The filter uses the file dialog's "description|pattern" pair syntax. Here there is a
            // single pair, so the dialog lists only files ending in .xml while the user browses
            // for a destination.
            saveFileDialogSalvaRisultati.Filter = "Risultati Dislipidemie (*.xml)|*.xml";
            // SpecialFolder.Personal resolves to the current user's documents folder, which gives
            // the dialog a predictable starting location on every run. The user can still navigate
            // to any other folder before confirming.
            saveFileDialogSalvaRisultati.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The suggested name matches the root element's name, and the user can overwrite it.
            // Once the dialog returns true, FileName holds the full path of the chosen
            // destination, not just this short default name.
            saveFileDialogSalvaRisultati.FileName = "RisultatiDislipidemieAudit.xml";

            // ShowDialog returns a nullable bool that is true only when the user confirms a path.
            // If the user cancels or closes the dialog, the method simply ends: the document built
            // above is discarded, nothing is written and no message is shown.
            if ((bool)saveFileDialogSalvaRisultati.ShowDialog())
            {
                // The try block guards only the disk write. A bad path, missing permissions, a
                // locked file or a full disk surfaces as an exception from Save. It is caught here
                // and turned into a message, so it does not propagate out of the click handler.
                try
                {
                    // Save(string) writes the declaration built above (XML 1.0, utf-8, standalone
                    // yes) followed by the indented element tree. It replaces any file already at
                    // the chosen path.
                    documentoXMLRisultati.Save(saveFileDialogSalvaRisultati.FileName);
                }
                catch (Exception exceptionSalvataggioRisultati)
                {
                    // Shows the exception's own message after a fixed prefix, with the window
                    // Title as the caption and an exclamation icon. Nothing is retried or logged,
                    // so the user must run the menu command again to make another attempt.
                    MessageBox.Show("Non è possibile salvare il file: " + exceptionSalvataggioRisultati.Message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
    }
}
