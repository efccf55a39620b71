/*
 * Builds the FollowUp window in code. A top menu is wired to click handlers, and a
 * FlowDocumentReader holds a document wrapping one grid. Each label, text box and combo box is
 * stacked into that grid in creation order, one auto-height row apiece.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Layout della finestra FollowUp
    /// </summary>
    public partial class FollowUp : Window
    {
        /// <summary>
        /// Guard flag, so a repeated InitializeComponent call returns before rebuilding controls,
        /// adding grid rows or attaching handlers twice.
        /// </summary>
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;

            DockPanel root = new DockPanel();

            Menu menu = new Menu();
            DockPanel.SetDock(menu, Dock.Top);
            this.menuItemSalva = AddMenuItem(menu, "menuItemSalva", "Salva", menuItemSalva_Click);
            this.menuItemCarica = AddMenuItem(menu, "menuItemCarica", "Carica", menuItemCarica_Click);
            this.menuItemEsportaInExcel = AddMenuItem(menu, "menuItemEsportaInExcel", "Esporta in Excel", menuItemEsportaInExcel_Click);
            this.menuItemConsensoInExcel = AddMenuItem(menu, "menuItemConsensoInExcel", "Consenso in Excel", menuItemConsensoInExcel_Click);
            this.menuItemStampa = AddMenuItem(menu, "menuItemStampa", "Stampa", menuItemStampa_Click);
            root.Children.Add(menu);

            this.flowDocRdr = new FlowDocumentReader { Name = "flowDocRdr" };
            this.flowDocumentSource = new FlowDocument { Name = "flowDocumentSource" };
            this.grid1 = new Grid { Name = "grid1" };
            this.flowDocumentSource.Blocks.Add(new BlockUIContainer(this.grid1));
            this.flowDocRdr.Document = this.flowDocumentSource;
            root.Children.Add(this.flowDocRdr);

            this.labelPaziente = AddLabel("labelPaziente");
            this.label8 = AddLabel("label8");
            this.label10 = AddLabel("label10");
            this.label2 = AddLabel("label2");
            this.label3 = AddLabel("label3");
            this.label4 = AddLabel("label4");
            this.label5 = AddLabel("label5");
            this.label6 = AddLabel("label6");
            this.label7 = AddLabel("label7");
            this.label47 = AddLabel("label47");

            this.textBoxDataCompilazione = AddTextBox("textBoxDataCompilazione");
            this.textBoxDataConsenso = AddTextBox("textBoxDataConsenso");

            this.textBoxBMI_3mesi = AddTextBox("textBoxBMI_3mesi");
            this.textBoxBMI_6mesi = AddTextBox("textBoxBMI_6mesi");
            this.textBoxBMI_9mesi = AddTextBox("textBoxBMI_9mesi");
            this.textBoxBMI_12mesi = AddTextBox("textBoxBMI_12mesi");
            this.textBoxBMI_15mesi = AddTextBox("textBoxBMI_15mesi");
            this.textBoxBMI_18mesi = AddTextBox("textBoxBMI_18mesi");
            this.textBoxBMI_24mesi = AddTextBox("textBoxBMI_24mesi");

            this.textBoxCirconferenzaVita_3mesi = AddTextBox("textBoxCirconferenzaVita_3mesi");
            this.textBoxCirconferenzaVita_6mesi = AddTextBox("textBoxCirconferenzaVita_6mesi");
            this.textBoxCirconferenzaVita_9mesi = AddTextBox("textBoxCirconferenzaVita_9mesi");
            this.textBoxCirconferenzaVita_12mesi = AddTextBox("textBoxCirconferenzaVita_12mesi");
            this.textBoxCirconferenzaVita_15mesi = AddTextBox("textBoxCirconferenzaVita_15mesi");
            this.textBoxCirconferenzaVita_18mesi = AddTextBox("textBoxCirconferenzaVita_18mesi");
            this.textBoxCirconferenzaVita_24mesi = AddTextBox("textBoxCirconferenzaVita_24mesi");

            this.textBoxFumo_3mesi = AddTextBox("textBoxFumo_3mesi");
            this.textBoxFumo_6mesi = AddTextBox("textBoxFumo_6mesi");
            this.textBoxFumo_9mesi = AddTextBox("textBoxFumo_9mesi");
            this.textBoxFumo_12mesi = AddTextBox("textBoxFumo_12mesi");
            this.textBoxFumo_15mesi = AddTextBox("textBoxFumo_15mesi");
            this.textBoxFumo_18mesi = AddTextBox("textBoxFumo_18mesi");
            this.textBoxFumo_24mesi = AddTextBox("textBoxFumo_24mesi");

            this.textBoxPAS_3mesi = AddTextBox("textBoxPAS_3mesi");
            this.textBoxPAS_6mesi = AddTextBox("textBoxPAS_6mesi");
            this.textBoxPAS_9mesi = AddTextBox("textBoxPAS_9mesi");
            this.textBoxPAS_12mesi = AddTextBox("textBoxPAS_12mesi");
            this.textBoxPAS_15mesi = AddTextBox("textBoxPAS_15mesi");
            this.textBoxPAS_18mesi = AddTextBox("textBoxPAS_18mesi");
            this.textBoxPAS_24mesi = AddTextBox("textBoxPAS_24mesi");

            this.textBoxPAD_3mesi = AddTextBox("textBoxPAD_3mesi");
            this.textBoxPAD_6mesi = AddTextBox("textBoxPAD_6mesi");
            this.textBoxPAD_9mesi = AddTextBox("textBoxPAD_9mesi");
            this.textBoxPAD_12mesi = AddTextBox("textBoxPAD_12mesi");
            this.textBoxPAD_15mesi = AddTextBox("textBoxPAD_15mesi");
            this.textBoxPAD_18mesi = AddTextBox("textBoxPAD_18mesi");
            this.textBoxPAD_24mesi = AddTextBox("textBoxPAD_24mesi");

            this.textBoxColesteroloTotale_6mesi = AddTextBox("textBoxColesteroloTotale_6mesi");
            this.textBoxColesteroloTotale_12mesi = AddTextBox("textBoxColesteroloTotale_12mesi");
            this.textBoxColesteroloTotale_18mesi = AddTextBox("textBoxColesteroloTotale_18mesi");
            this.textBoxColesteroloTotale_24mesi = AddTextBox("textBoxColesteroloTotale_24mesi");

            this.textBoxColesteroloHDL_6mesi = AddTextBox("textBoxColesteroloHDL_6mesi");
            this.textBoxColesteroloHDL_12mesi = AddTextBox("textBoxColesteroloHDL_12mesi");
            this.textBoxColesteroloHDL_18mesi = AddTextBox("textBoxColesteroloHDL_18mesi");
            this.textBoxColesteroloHDL_24mesi = AddTextBox("textBoxColesteroloHDL_24mesi");

            this.textBoxTrigliceridi_6mesi = AddTextBox("textBoxTrigliceridi_6mesi");
            this.textBoxTrigliceridi_12mesi = AddTextBox("textBoxTrigliceridi_12mesi");
            this.textBoxTrigliceridi_18mesi = AddTextBox("textBoxTrigliceridi_18mesi");
            this.textBoxTrigliceridi_24mesi = AddTextBox("textBoxTrigliceridi_24mesi");

            this.textBoxColesteroloLDL_6mesi = AddTextBox("textBoxColesteroloLDL_6mesi");
            this.textBoxColesteroloLDL_12mesi = AddTextBox("textBoxColesteroloLDL_12mesi");
            this.textBoxColesteroloLDL_18mesi = AddTextBox("textBoxColesteroloLDL_18mesi");
            this.textBoxColesteroloLDL_24mesi = AddTextBox("textBoxColesteroloLDL_24mesi");

            this.textBoxTerapiaAntipertensiva_6mesi = AddTextBox("textBoxTerapiaAntipertensiva_6mesi");
            this.textBoxTerapiaAntipertensiva_12mesi = AddTextBox("textBoxTerapiaAntipertensiva_12mesi");
            this.textBoxTerapiaAntipertensiva_18mesi = AddTextBox("textBoxTerapiaAntipertensiva_18mesi");
            this.textBoxTerapiaAntipertensiva_24mesi = AddTextBox("textBoxTerapiaAntipertensiva_24mesi");

            this.textBoxTerapiaIpocolesterolemizzante_6mesi = AddTextBox("textBoxTerapiaIpocolesterolemizzante_6mesi");
            this.textBoxTerapiaIpocolesterolemizzante_12mesi = AddTextBox("textBoxTerapiaIpocolesterolemizzante_12mesi");
            this.textBoxTerapiaIpocolesterolemizzante_18mesi = AddTextBox("textBoxTerapiaIpocolesterolemizzante_18mesi");
            this.textBoxTerapiaIpocolesterolemizzante_24mesi = AddTextBox("textBoxTerapiaIpocolesterolemizzante_24mesi");

            this.textBoxRCVCartaCuore_6mesi = AddTextBox("textBoxRCVCartaCuore_6mesi");
            this.textBoxRCVCartaCuore_12mesi = AddTextBox("textBoxRCVCartaCuore_12mesi");
            this.textBoxRCVCartaCuore_18mesi = AddTextBox("textBoxRCVCartaCuore_18mesi");
            this.textBoxRCVCartaCuore_24mesi = AddTextBox("textBoxRCVCartaCuore_24mesi");

            this.textBoxRCVIndividualeCuore_6mesi = AddTextBox("textBoxRCVIndividualeCuore_6mesi");
            this.textBoxRCVIndividualeCuore_12mesi = AddTextBox("textBoxRCVIndividualeCuore_12mesi");
            this.textBoxRCVIndividualeCuore_18mesi = AddTextBox("textBoxRCVIndividualeCuore_18mesi");
            this.textBoxRCVIndividualeCuore_24mesi = AddTextBox("textBoxRCVIndividualeCuore_24mesi");

            this.textBoxPrecedentiEventiCV_6mesi = AddTextBox("textBoxPrecedentiEventiCV_6mesi");
            this.textBoxPrecedentiEventiCV_12mesi = AddTextBox("textBoxPrecedentiEventiCV_12mesi");
            this.textBoxPrecedentiEventiCV_18mesi = AddTextBox("textBoxPrecedentiEventiCV_18mesi");
            this.textBoxPrecedentiEventiCV_24mesi = AddTextBox("textBoxPrecedentiEventiCV_24mesi");

            this.textBoxDiabete_6mesi = AddTextBox("textBoxDiabete_6mesi");
            this.textBoxDiabete_12mesi = AddTextBox("textBoxDiabete_12mesi");
            this.textBoxDiabete_18mesi = AddTextBox("textBoxDiabete_18mesi");
            this.textBoxDiabete_24mesi = AddTextBox("textBoxDiabete_24mesi");

            this.textBoxPregressoInfarto_6mesi = AddTextBox("textBoxPregressoInfarto_6mesi");
            this.textBoxPregressoInfarto_12mesi = AddTextBox("textBoxPregressoInfarto_12mesi");
            this.textBoxPregressoInfarto_18mesi = AddTextBox("textBoxPregressoInfarto_18mesi");
            this.textBoxPregressoInfarto_24mesi = AddTextBox("textBoxPregressoInfarto_24mesi");

            this.textBoxCardiopatia_6mesi = AddTextBox("textBoxCardiopatia_6mesi");
            this.textBoxCardiopatia_12mesi = AddTextBox("textBoxCardiopatia_12mesi");
            this.textBoxCardiopatia_18mesi = AddTextBox("textBoxCardiopatia_18mesi");
            this.textBoxCardiopatia_24mesi = AddTextBox("textBoxCardiopatia_24mesi");

            this.textBoxDislipidemiaFamiliare_6mesi = AddTextBox("textBoxDislipidemiaFamiliare_6mesi");
            this.textBoxDislipidemiaFamiliare_12mesi = AddTextBox("textBoxDislipidemiaFamiliare_12mesi");
            this.textBoxDislipidemiaFamiliare_18mesi = AddTextBox("textBoxDislipidemiaFamiliare_18mesi");
            this.textBoxDislipidemiaFamiliare_24mesi = AddTextBox("textBoxDislipidemiaFamiliare_24mesi");

            this.textBoxIperlipidemiaFarmaci_6mesi = AddTextBox("textBoxIperlipidemiaFarmaci_6mesi");
            this.textBoxIperlipidemiaFarmaci_12mesi = AddTextBox("textBoxIperlipidemiaFarmaci_12mesi");
            this.textBoxIperlipidemiaFarmaci_18mesi = AddTextBox("textBoxIperlipidemiaFarmaci_18mesi");
            this.textBoxIperlipidemiaFarmaci_24mesi = AddTextBox("textBoxIperlipidemiaFarmaci_24mesi");

            this.textBoxIperlipidemiaIRC_6mesi = AddTextBox("textBoxIperlipidemiaIRC_6mesi");
            this.textBoxIperlipidemiaIRC_12mesi = AddTextBox("textBoxIperlipidemiaIRC_12mesi");
            this.textBoxIperlipidemiaIRC_18mesi = AddTextBox("textBoxIperlipidemiaIRC_18mesi");
            this.textBoxIperlipidemiaIRC_24mesi = AddTextBox("textBoxIperlipidemiaIRC_24mesi");

            this.textBoxLivelloRCVPreTrattamento_12mesi = AddTextBox("textBoxLivelloRCVPreTrattamento_12mesi");
            this.textBoxLivelloRCVPreTrattamento_24mesi = AddTextBox("textBoxLivelloRCVPreTrattamento_24mesi");
            this.textBoxLivelloCLDLPreTrattamento_12mesi = AddTextBox("textBoxLivelloCLDLPreTrattamento_12mesi");
            this.textBoxLivelloCLDLPreTrattamento_24mesi = AddTextBox("textBoxLivelloCLDLPreTrattamento_24mesi");
            this.textBoxTargetCLDL_12mesi = AddTextBox("textBoxTargetCLDL_12mesi");
            this.textBoxTargetCLDL_24mesi = AddTextBox("textBoxTargetCLDL_24mesi");
            this.textBoxTarget_12mesi = AddTextBox("textBoxTarget_12mesi");
            this.textBoxTarget_24mesi = AddTextBox("textBoxTarget_24mesi");

            this.comboBoxInsorgenza = AddComboBox("comboBoxInsorgenza");

            this.textBoxTerapia1 = AddTextBox("textBoxTerapia1");
            this.textBoxTerapia2 = AddTextBox("textBoxTerapia2");
            this.textBoxTerapia3 = AddTextBox("textBoxTerapia3");
            this.textBoxTerapia4 = AddTextBox("textBoxTerapia4");
            this.textBoxTerapia5 = AddTextBox("textBoxTerapia5");
            this.textBoxTerapia6 = AddTextBox("textBoxTerapia6");
            this.textBoxTerapia7 = AddTextBox("textBoxTerapia7");
            this.textBoxTerapia8 = AddTextBox("textBoxTerapia8");
            this.textBoxTerapia9 = AddTextBox("textBoxTerapia9");
            this.textBoxTerapia10 = AddTextBox("textBoxTerapia10");

            this.textBoxTerapia1Numero = AddTextBox("textBoxTerapia1Numero");
            this.textBoxTerapia2Numero = AddTextBox("textBoxTerapia2Numero");
            this.textBoxTerapia3Numero = AddTextBox("textBoxTerapia3Numero");
            this.textBoxTerapia4Numero = AddTextBox("textBoxTerapia4Numero");
            this.textBoxTerapia5Numero = AddTextBox("textBoxTerapia5Numero");
            this.textBoxTerapia6Numero = AddTextBox("textBoxTerapia6Numero");
            this.textBoxTerapia7Numero = AddTextBox("textBoxTerapia7Numero");
            this.textBoxTerapia8Numero = AddTextBox("textBoxTerapia8Numero");
            this.textBoxTerapia9Numero = AddTextBox("textBoxTerapia9Numero");
            this.textBoxTerapia10Numero = AddTextBox("textBoxTerapia10Numero");

            this.textBoxTerapia1Data = AddTextBox("textBoxTerapia1Data");
            this.textBoxTerapia2Data = AddTextBox("textBoxTerapia2Data");
            this.textBoxTerapia3Data = AddTextBox("textBoxTerapia3Data");
            this.textBoxTerapia4Data = AddTextBox("textBoxTerapia4Data");
            this.textBoxTerapia5Data = AddTextBox("textBoxTerapia5Data");
            this.textBoxTerapia6Data = AddTextBox("textBoxTerapia6Data");
            this.textBoxTerapia7Data = AddTextBox("textBoxTerapia7Data");
            this.textBoxTerapia8Data = AddTextBox("textBoxTerapia8Data");
            this.textBoxTerapia9Data = AddTextBox("textBoxTerapia9Data");
            this.textBoxTerapia10Data = AddTextBox("textBoxTerapia10Data");

            this.textBoxNote = AddTextBox("textBoxNote");
            this.textBoxIndirizzo = AddTextBox("textBoxIndirizzo");
            this.textBoxEmail = AddTextBox("textBoxEmail");
            this.textBoxTelefono = AddTextBox("textBoxTelefono");
            this.textBoxOrari = AddTextBox("textBoxOrari");

            this.comboBoxConsenso = AddComboBox("comboBoxConsenso");
            this.comboBoxTrattamentoDati = AddComboBox("comboBoxTrattamentoDati");

            this.Content = root;
        }

        /// <summary>
        /// Returns the item so the caller can store it in its named field after the Click handler
        /// is attached.
        /// </summary>
        private MenuItem AddMenuItem(Menu menu, string name, string header, RoutedEventHandler handler)
        {
            MenuItem item = new MenuItem { Name = name, Header = header };
            item.Click += handler;
            menu.Items.Add(item);
            return item;
        }

        private void AddToGrid(UIElement element)
        {
            this.grid1.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The new control goes into the row just added, at index Count-1; for example, the
            // third control lands in row 2.
            Grid.SetRow(element, this.grid1.RowDefinitions.Count - 1);
            this.grid1.Children.Add(element);
        }

        private Label AddLabel(string name)
        {
            Label label = new Label { Name = name };
            AddToGrid(label);
            return label;
        }

        private TextBox AddTextBox(string name)
        {
            TextBox tb = new TextBox { Name = name };
            AddToGrid(tb);
            return tb;
        }

        private ComboBox AddComboBox(string name)
        {
            // Editable: the onset and the two consent marks are typed in, saved and exported as Text.
            ComboBox cb = new ComboBox { Name = name, IsEditable = true };
            AddToGrid(cb);
            return cb;
        }
    }
}
