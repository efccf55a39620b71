/*
 * Declares the state of a follow-up window as a partial WPF Window class: two XML documents, two
 * patient strings, and internal references to its controls. The controls form a grid of readings,
 * each row a measure and each column a time point given by a name suffix from _3mesi to _24mesi.
 * Different measures cover different sets of time points, so a given measure has no field for some
 * suffixes. Because the fields are internal rather than private, any code in the same assembly can
 * read or fill these controls directly.
 */
namespace Quick_Dislipidemie_2 {
    using CarlosAg.ExcelXmlWriter;
    using System.Security.Cryptography;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Xml.Linq;
    
    
    public partial class FollowUp : Window {
        
        /// <summary>
        /// XML document held by the window; as an XDocument it can be queried with LINQ to XML and
        /// is null until something assigns it.
        /// </summary>
        private XDocument schedaDislipidemieInput;
        
        /// <summary>
        /// Second XML document, kept apart from the one above so the two can be loaded, changed or
        /// saved independently.
        /// </summary>
        private XDocument elencoSchede;
        
        /// <summary>
        /// Patient text held as a plain string; nothing shown here requires it to be non-null or
        /// non-empty.
        /// </summary>
        private string paziente;
        
        /// <summary>
        /// Separate string next to the patient field; it should not be assumed to match the patient
        /// value unless the code that sets both keeps them in step.
        /// </summary>
        private string codicefiscale;

        /// <summary>
        /// Menu commands for saving, loading, two Excel exports and printing; these fields only
        /// hold references, and the handlers attached to them are not wired up in these
        /// declarations.
        /// </summary>
        internal MenuItem menuItemSalva;
        internal MenuItem menuItemCarica;
        internal MenuItem menuItemEsportaInExcel;
        internal MenuItem menuItemConsensoInExcel;
        internal MenuItem menuItemStampa;
        /// <summary>
        /// Reader control and the flow document it shows, kept as separate fields so code can work
        /// on the document content without going through the reader.
        /// </summary>
        internal FlowDocumentReader flowDocRdr;
        internal FlowDocument flowDocumentSource;
        /// <summary>
        /// Layout grid and the fixed text labels; the numbered labels carry no meaning in their
        /// names, so check the markup before reusing one.
        /// </summary>
        internal Grid grid1;
        internal Label labelPaziente;
        internal Label label8;
        internal Label label10;
        internal Label label2;
        internal Label label3;
        internal Label label4;
        internal Label label5;
        internal Label label6;
        internal Label label7;
        internal Label label47;
        /// <summary>
        /// Dates entered as free text in TextBoxes, so nothing here enforces a date format or
        /// range.
        /// </summary>
        internal TextBox textBoxDataCompilazione;
        internal TextBox textBoxDataConsenso;
        /// <summary>
        /// Body measurements, smoking and both blood pressure rows cover seven time points: 3, 6,
        /// 9, 12, 15, 18 and 24, one TextBox each.
        /// </summary>
        internal TextBox textBoxBMI_3mesi;
        internal TextBox textBoxBMI_6mesi;
        internal TextBox textBoxBMI_9mesi;
        internal TextBox textBoxBMI_12mesi;
        internal TextBox textBoxBMI_15mesi;
        internal TextBox textBoxBMI_18mesi;
        internal TextBox textBoxBMI_24mesi;
        internal TextBox textBoxCirconferenzaVita_3mesi;
        internal TextBox textBoxCirconferenzaVita_6mesi;
        internal TextBox textBoxCirconferenzaVita_9mesi;
        internal TextBox textBoxCirconferenzaVita_12mesi;
        internal TextBox textBoxCirconferenzaVita_15mesi;
        internal TextBox textBoxCirconferenzaVita_18mesi;
        internal TextBox textBoxCirconferenzaVita_24mesi;
        internal TextBox textBoxFumo_3mesi;
        internal TextBox textBoxFumo_6mesi;
        internal TextBox textBoxFumo_9mesi;
        internal TextBox textBoxFumo_12mesi;
        internal TextBox textBoxFumo_15mesi;
        internal TextBox textBoxFumo_18mesi;
        internal TextBox textBoxFumo_24mesi;
        internal TextBox textBoxPAS_3mesi;
        internal TextBox textBoxPAS_6mesi;
        internal TextBox textBoxPAS_9mesi;
        internal TextBox textBoxPAS_12mesi;
        internal TextBox textBoxPAS_15mesi;
        internal TextBox textBoxPAS_18mesi;
        internal TextBox textBoxPAS_24mesi;
        internal TextBox textBoxPAD_3mesi;
        internal TextBox textBoxPAD_6mesi;
        internal TextBox textBoxPAD_9mesi;
        internal TextBox textBoxPAD_12mesi;
        internal TextBox textBoxPAD_15mesi;
        internal TextBox textBoxPAD_18mesi;
        internal TextBox textBoxPAD_24mesi;
        /// <summary>
        /// Lipid values and the rows below them cover only four time points, 6, 12, 18 and 24, so
        /// no _3mesi, _9mesi or _15mesi field exists for them; code looping over all seven suffixes
        /// must skip these.
        /// </summary>
        internal TextBox textBoxColesteroloTotale_6mesi;
        internal TextBox textBoxColesteroloTotale_12mesi;
        internal TextBox textBoxColesteroloTotale_18mesi;
        internal TextBox textBoxColesteroloTotale_24mesi;
        internal TextBox textBoxColesteroloHDL_6mesi;
        internal TextBox textBoxColesteroloHDL_12mesi;
        internal TextBox textBoxColesteroloHDL_18mesi;
        internal TextBox textBoxColesteroloHDL_24mesi;
        internal TextBox textBoxTrigliceridi_6mesi;
        internal TextBox textBoxTrigliceridi_12mesi;
        internal TextBox textBoxTrigliceridi_18mesi;
        internal TextBox textBoxTrigliceridi_24mesi;
        internal TextBox textBoxColesteroloLDL_6mesi;
        internal TextBox textBoxColesteroloLDL_12mesi;
        internal TextBox textBoxColesteroloLDL_18mesi;
        internal TextBox textBoxColesteroloLDL_24mesi;
        internal TextBox textBoxTerapiaAntipertensiva_6mesi;
        internal TextBox textBoxTerapiaAntipertensiva_12mesi;
        internal TextBox textBoxTerapiaAntipertensiva_18mesi;
        internal TextBox textBoxTerapiaAntipertensiva_24mesi;
        internal TextBox textBoxTerapiaIpocolesterolemizzante_6mesi;
        internal TextBox textBoxTerapiaIpocolesterolemizzante_12mesi;
        internal TextBox textBoxTerapiaIpocolesterolemizzante_18mesi;
        internal TextBox textBoxTerapiaIpocolesterolemizzante_24mesi;
        /// <summary>
        /// Two risk rows and the history rows below keep the same four-point pattern of 6, 12, 18
        /// and 24.
        /// </summary>
        internal TextBox textBoxRCVCartaCuore_6mesi;
        internal TextBox textBoxRCVCartaCuore_12mesi;
        internal TextBox textBoxRCVCartaCuore_18mesi;
        internal TextBox textBoxRCVCartaCuore_24mesi;
        internal TextBox textBoxRCVIndividualeCuore_6mesi;
        internal TextBox textBoxRCVIndividualeCuore_12mesi;
        internal TextBox textBoxRCVIndividualeCuore_18mesi;
        internal TextBox textBoxRCVIndividualeCuore_24mesi;
        internal TextBox textBoxPrecedentiEventiCV_6mesi;
        internal TextBox textBoxPrecedentiEventiCV_12mesi;
        internal TextBox textBoxPrecedentiEventiCV_18mesi;
        internal TextBox textBoxPrecedentiEventiCV_24mesi;
        internal TextBox textBoxDiabete_6mesi;
        internal TextBox textBoxDiabete_12mesi;
        internal TextBox textBoxDiabete_18mesi;
        internal TextBox textBoxDiabete_24mesi;
        internal TextBox textBoxPregressoInfarto_6mesi;
        internal TextBox textBoxPregressoInfarto_12mesi;
        internal TextBox textBoxPregressoInfarto_18mesi;
        internal TextBox textBoxPregressoInfarto_24mesi;
        internal TextBox textBoxCardiopatia_6mesi;
        internal TextBox textBoxCardiopatia_12mesi;
        internal TextBox textBoxCardiopatia_18mesi;
        internal TextBox textBoxCardiopatia_24mesi;
        internal TextBox textBoxDislipidemiaFamiliare_6mesi;
        internal TextBox textBoxDislipidemiaFamiliare_12mesi;
        internal TextBox textBoxDislipidemiaFamiliare_18mesi;
        internal TextBox textBoxDislipidemiaFamiliare_24mesi;
        internal TextBox textBoxIperlipidemiaFarmaci_6mesi;
        internal TextBox textBoxIperlipidemiaFarmaci_12mesi;
        internal TextBox textBoxIperlipidemiaFarmaci_18mesi;
        internal TextBox textBoxIperlipidemiaFarmaci_24mesi;
        internal TextBox textBoxIperlipidemiaIRC_6mesi;
        internal TextBox textBoxIperlipidemiaIRC_12mesi;
        internal TextBox textBoxIperlipidemiaIRC_18mesi;
        internal TextBox textBoxIperlipidemiaIRC_24mesi;
        /// <summary>
        /// Pre-treatment levels and targets exist only at 12 and 24, the narrowest set of time
        /// points in the form.
        /// </summary>
        internal TextBox textBoxLivelloRCVPreTrattamento_12mesi;
        internal TextBox textBoxLivelloRCVPreTrattamento_24mesi;
        internal TextBox textBoxLivelloCLDLPreTrattamento_12mesi;
        internal TextBox textBoxLivelloCLDLPreTrattamento_24mesi;
        internal TextBox textBoxTargetCLDL_12mesi;
        internal TextBox textBoxTargetCLDL_24mesi;
        internal TextBox textBoxTarget_12mesi;
        internal TextBox textBoxTarget_24mesi;
        /// <summary>
        /// The only ComboBox in the measurement area, holding a single choice rather than one value
        /// per time point.
        /// </summary>
        internal ComboBox comboBoxInsorgenza;
        /// <summary>
        /// Ten therapy slots, each spread over three parallel fields sharing the same index: name
        /// here, then Numero and Data below; slot 3 is textBoxTerapia3, textBoxTerapia3Numero and
        /// textBoxTerapia3Data.
        /// </summary>
        internal TextBox textBoxTerapia1;
        internal TextBox textBoxTerapia2;
        internal TextBox textBoxTerapia3;
        internal TextBox textBoxTerapia4;
        internal TextBox textBoxTerapia5;
        internal TextBox textBoxTerapia6;
        internal TextBox textBoxTerapia7;
        internal TextBox textBoxTerapia8;
        internal TextBox textBoxTerapia9;
        internal TextBox textBoxTerapia10;
        /// <summary>
        /// Numero fields are plain TextBoxes, so any numeric value must be parsed by the code that
        /// reads them.
        /// </summary>
        internal TextBox textBoxTerapia1Numero;
        internal TextBox textBoxTerapia2Numero;
        internal TextBox textBoxTerapia3Numero;
        internal TextBox textBoxTerapia4Numero;
        internal TextBox textBoxTerapia5Numero;
        internal TextBox textBoxTerapia6Numero;
        internal TextBox textBoxTerapia7Numero;
        internal TextBox textBoxTerapia8Numero;
        internal TextBox textBoxTerapia9Numero;
        internal TextBox textBoxTerapia10Numero;
        internal TextBox textBoxTerapia1Data;
        internal TextBox textBoxTerapia2Data;
        internal TextBox textBoxTerapia3Data;
        internal TextBox textBoxTerapia4Data;
        internal TextBox textBoxTerapia5Data;
        internal TextBox textBoxTerapia6Data;
        internal TextBox textBoxTerapia7Data;
        internal TextBox textBoxTerapia8Data;
        internal TextBox textBoxTerapia9Data;
        internal TextBox textBoxTerapia10Data;
        /// <summary>
        /// Free-text note and contact fields with no time point suffix, one value per form.
        /// </summary>
        internal TextBox textBoxNote;
        internal TextBox textBoxIndirizzo;
        internal TextBox textBoxEmail;
        internal TextBox textBoxTelefono;
        internal TextBox textBoxOrari;
        /// <summary>
        /// Two choice boxes closing the form; their items and selected values are defined outside
        /// these declarations.
        /// </summary>
        internal ComboBox comboBoxConsenso;
        internal ComboBox comboBoxTrattamentoDati;
    }
}
