/*
 * Builds the Audit window's whole control tree in code, with no XAML: a DockPanel holding a menu
 * at the top, a status bar at the bottom, and a ProcessingContentControl in the remaining space.
 * The content is a three-column grid. On the left is a scrollable stack of filter groups, in the
 * middle a splitter, and on the right a ListView of records. Small static helpers create each menu
 * item, group grid, row, label and button, wire its Click handler and hand it back through an out
 * parameter, so each internal field below is assigned once InitializeComponent has run. Menu
 * items, labels and buttons get no header or text in this file; the call order alone fixes their
 * position in menus and grids.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Quick_Dislipidemie_2
{
    public partial class Audit : Window
    {

        #region Layout Region

        /// <summary>
        /// Set to this at the start of InitializeComponent, so it is a reference to the window
        /// itself.
        /// </summary>
        internal Audit audit;
        internal DockPanel dockPanel;

        /// <summary>
        /// Children of the first top-level menu, in this order, each with its own Click handler.
        /// </summary>
        internal MenuItem menuItemSalvaAuditXML, menuItemSalvaAuditAnonimoXML, menuItemSalvaRisultati, menuItemSalvaRisultatiNumerici, menuItemStampaAudit;

        /// <summary>
        /// Each region pair is built by AggiungiRegione, which wires every "schede" item to
        /// menuItemSpedisciSchedeAudit_Click and every "risultati" item to
        /// menuItemSpedisciRisultatiAudit_Click. All regions therefore share two handlers, which
        /// get the clicked item as sender.
        /// </summary>
        internal MenuItem menuItemSpedisciSchedeAuditAbruzzoCesi, menuItemSpedisciRisultatiAuditAbruzzoCesi;
        internal MenuItem menuItemSpedisciSchedeAuditAbruzzoGovernoClinico, menuItemSpedisciRisultatiAuditAbruzzoGovernoClinico;
        internal MenuItem menuItemSpedisciSchedeAuditAbruzzoMagic, menuItemSpedisciRisultatiAuditAbruzzoMagic;
        internal MenuItem menuItemSpedisciSchedeAuditCampaniaSynorel, menuItemSpedisciRisultatiAuditCampaniaSynorel;
        internal MenuItem menuItemSpedisciSchedeAuditLazio, menuItemSpedisciRisultatiAuditLazio;
        internal MenuItem menuItemSpedisciSchedeAuditMarcheMagic, menuItemSpedisciRisultatiAuditMarcheMagic;
        internal MenuItem menuItemSpedisciSchedeAuditMarcheSenigallia, menuItemSpedisciRisultatiAuditMarcheSenigallia;
        internal MenuItem menuItemSpedisciSchedeAuditMolise, menuItemSpedisciRisultatiAuditMolise;
        internal MenuItem menuItemSpedisciSchedeAuditPiemonteAlessandria, menuItemSpedisciRisultatiAuditPiemonteAlessandria;
        internal MenuItem menuItemSpedisciSchedeAuditPiemonte, menuItemSpedisciRisultatiAuditPiemonte;
        /// <summary>
        /// Added to the Piemonte region submenu after its shared pair, each with its own dedicated
        /// handler rather than the shared region handlers.
        /// </summary>
        internal MenuItem menuItemSpedisciSchedeAuditTorleVioRaltaria, menuItemSpedisciSchedeAuditValtavia, menuItemSpedisciSchedeAuditTorleVio;
        internal MenuItem menuItemSpedisciSchedeAuditPuglia, menuItemSpedisciRisultatiAuditPuglia;
        internal MenuItem menuItemSpedisciSchedeAuditSicilia, menuItemSpedisciRisultatiAuditSicilia;
        internal MenuItem menuItemSpedisciSchedeAuditVeneto, menuItemSpedisciRisultatiAuditVeneto;
        /// <summary>
        /// Built with AggiungiVoce directly under a separate submenu, so unlike the region pairs
        /// they use their own Test handlers.
        /// </summary>
        internal MenuItem menuItemSpedisciSchedeAuditTest, menuItemSpedisciRisultatiAuditTest;

        /// <summary>
        /// Added to the DockPanel after the menu and status bar. Being the last child, it takes the
        /// space left between them when LastChildFill has its default value of true.
        /// </summary>
        internal ProcessingContentControl processingControl;
        internal ComboBox comboBoxFiltroAutori;
        /// <summary>
        /// Both pickers share the first row of gridTotali, start in column 0 and end in column 1,
        /// above the total-patients filter row.
        /// </summary>
        internal DatePicker datePickerDataInizio, datePickerDataFine;
        /// <summary>
        /// Each edit to either box raises its own TextChanged handler. They occupy the third row of
        /// gridTotali, and labelPrevalenzaDislipidemie sits alone on the row below.
        /// </summary>
        internal TextBox textBoxTotaleAssistiti, textBoxTotaleDislipidemie;

        /// <summary>
        /// Each group grid comes from AggiungiGruppo: a star-sized column 0 for the result label
        /// and an auto-sized column 1 for its button, with rows appended in the order the filters
        /// are added.
        /// </summary>
        internal Grid gridTotali, gridEta, gridSesso, gridPazientiDiabetici, gridFumatori, gridPazientiConUnaRegistrazione,
            gridRischioCV, gridFRMultipli, gridBMI, gridColesterolo, gridPazientiTrattati;

        //Totali
        internal Label labelRisultatoTotalePazienti, labelPrevalenzaDislipidemie;
        /// <summary>
        /// Filled by AggiungiFiltro, so each label shares a row with the button of the same suffix,
        /// label in column 0, button in column 1. This pattern repeats for every group below.
        /// </summary>
        internal Button btnFiltraTotalePazientiGestitiConQuick;

        //Eta
        internal Label labelRisultatoTotalePazientiEta, labelPercentualeRilevazioneEta, labelEtaMedia;
        /// <summary>
        /// labelEtaMedia has no button; it is added with a null right cell, leaving column 1 of its
        /// row empty.
        /// </summary>
        internal Button btnFiltraTotalePazientiGestitiConQuickEta, btnFiltraPercentualeRilevazioneEta;

        //Sesso
        internal Label labelRisultatoTotalePazientiSesso, labelPercentualeRilevazioneSesso, labelPercentualeFemmine, labelPercentualeMaschi;
        internal Button btnFiltraTotalePazientiGestitiConQuickSesso, btnFiltraPercentualeRilevazioneSesso, btnFiltraPercentualeFemmine, btnFiltraPercentualeMaschi;

        //Pazienti Diabetici
        internal Label labelRisultatoTotalePazientiDiabete, labelPercentualePazientiConDiabete, labelPercentualePazientiConPregressoInfarto,
            labelPercentualePazientiConDiabeteEPregressoInfarto, labelPercentualePazientiConCoronopatia, labelPercentualePazientiConDislipidemiaFamiliare,
            labelPercentualePazientiConIperlipidemiaDaFarmaci, labelPercentualePazientiConIperlipidemiaIRC, labelPercentualePazientiConPrecedentiEventiCardiovascolari;
        internal Button btnFiltraTotalePazientiDiabete, btnFiltraPercentualePazientiConDiabete, btnFiltraPercentualePazientiConPregressoInfarto,
            btnFiltraPercentualePazientiConDiabeteEPregressoInfarto, btnFiltraPercentualePazientiConCoronopatia, btnFiltraPercentualePazientiConDislipidemiaFamiliare,
            btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci, btnFiltraPercentualePazientiConIperlipidemiaIRC, btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari;

        //Fumatori
        internal Label labelRisultatoTotalePazientiFumo, labelPercentualePazientiFumatori, labelPercentualePazientiFumatoriMaschi, labelPercentualePazientiFumatoriFemmine;
        internal Button btnFiltraTotalePazientiFumo, btnFiltraPercentualePazientiFumatori, btnFiltraPercentualePazientiFumatoriMaschi, btnFiltraPercentualePazientiFumatoriFemmine;

        //Pazienti con una registrazione
        internal Label labelRisultatoTotalePazientiUnaRegistrazione, labelPercentualePazientiPAS, labelPercentualePazientiPAD, labelPercentualePazientiBMI,
            labelPercentualePazientiColesteroloTotale, labelPercentualePazientiColesteroloHDL, labelPercentualePazientiTrigliceridemia,
            labelPercentualePazientiColesteroloLDL, labelPercentualePazientiLivelloCLDL, labelPercentualePazientiCirconferenzaAddome;
        internal Button btnFiltraTotalePazientiUnaRegistrazione, btnFiltraPercentualePazientiPAS, btnFiltraPercentualePazientiPAD, btnFiltraPercentualePazientiBMI,
            btnFiltraPercentualePazientiColesteroloTotale, btnFiltraPercentualePazientiColesteroloHDL, btnFiltraPercentualePazientiTrigliceridemia,
            btnFiltraPercentualePazientiColesteroloLDL, btnFiltraPercentualePazientiLivelloCLDL, btnFiltraPercentualePazientiCirconferenzaAddome;

        //Rischio CV
        internal Label labelRisultatoTotalePazientiRischioCV, labelPercentualePazientiConRegistrazioneRCVISS, labelPercentualePazientiConCalcoloRCVCartaISS,
            labelPercentualePazientiConCalcoloRCVIndividualeISS, labelPercentualePazientiConRegistrazioneLivelloRCVISS, labelPercentualePazientiRCVCartaISS5,
            labelPercentualePazientiRCVCartaISS5_20, labelPercentualePazientiRCVCartaISS20_30, labelPercentualePazientiRCVCartaISS30,
            labelPercentualePazientiRCVIndividualeISS3, labelPercentualePazientiRCVIndividualeISS3_20, labelPercentualePazientiRCVIndividualeISS20_30,
            labelPercentualePazientiRCVIndividualeISS30, labelPercentualePazientiConLivelloRCVPreTrattamentoAlto, labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto;
        internal Button btnFiltraTotalePazientiRischioCV, btnFiltraPercentualePazientiConRegistrazioneRCVISS, btnFiltraPercentualePazientiConCalcoloRCVCartaISS,
            btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS, btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS, btnFiltraPercentualePazientiRCVCartaISS5,
            btnFiltraPercentualePazientiRCVCartaISS5_20, btnFiltraPercentualePazientiRCVCartaISS20_30, btnFiltraPercentualePazientiRCVCartaISS30,
            btnFiltraPercentualePazientiRCVIndividualeISS3, btnFiltraPercentualePazientiRCVIndividualeISS3_20, btnFiltraPercentualePazientiRCVIndividualeISS20_30,
            btnFiltraPercentualePazientiRCVIndividualeISS30, btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto, btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto;

        //FR Multipli
        internal Label labelRisultatoTotalePazientiFRMultipli, labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140,
            labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140, labelPercentualePazientiConRCVMag20FumoDiabetePASMag140,
            labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100, labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140,
            labelPercentualePazientiConRCVMag20FumoPASMag140, labelPercentualePazientiConRCVMag20FumoCLDLMag100,
            labelPercentualePazientiConRCVMag20DiabeteCLDLMag100, labelPercentualePazientiConRCVMag20DiabetePASMag140,
            labelPercentualePazientiConRCVMag20CLDLMag100PASMag140;
        internal Button btnFiltraTotalePazientiFRMultipli, btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140,
            btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140, btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140,
            btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100, btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140,
            btnFiltraPercentualePazientiConRCVMag20FumoPASMag140, btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100,
            btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100, btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140,
            btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140;

        //BMI
        internal Label labelRisultatoTotalePazientiBMI, labelPercentualePazientiConBMI, labelPercentualePazientiConBMIMag30, labelPercentualePazientiConBMIFra27e30,
            labelPercentualePazientiConBMIFra25e27, labelPercentualePazientiConBMIMin25, labelPercentualePazientiConCAMag102, labelPercentualePazientiConCAMag88;
        internal Button btnFiltraTotalePazientiBMI, btnFiltraPercentualePazientiConBMI, btnFiltraPercentualePazientiConBMIMag30, btnFiltraPercentualePazientiConBMIFra27e30,
            btnFiltraPercentualePazientiConBMIFra25e27, btnFiltraPercentualePazientiConBMIMin25, btnFiltraPercentualePazientiConCAMag102, btnFiltraPercentualePazientiConCAMag88;

        //Colesterolo
        internal Label labelRisultatoTotalePazientiColesterolo, labelPercentualePazientiConCLDL, labelPercentualePazientiConCLDL160, labelPercentualePazientiConCLDL130_160,
            labelPercentualePazientiConCLDL100_129, labelPercentualePazientiConCLDL70_99, labelPercentualePazientiConCLDL70, labelPercentualePazientiConCLDLPreTrattamento,
            labelPercentualePazientiConCLDLPreTrattamento160, labelPercentualePazientiConCLDLPreTrattamento130_160, labelPercentualePazientiConCLDLPreTrattamento100_129,
            labelPercentualePazientiConCLDLPreTrattamento70_99, labelPercentualePazientiConCLDLPreTrattamento70, labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100,
            labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100, labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70,
            labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70;
        internal Button btnFiltraTotalePazientiColesterolo, btnFiltraPercentualePazientiConCLDL, btnFiltraPercentualePazientiConCLDL160, btnFiltraPercentualePazientiConCLDL130_160,
            btnFiltraPercentualePazientiConCLDL100_129, btnFiltraPercentualePazientiConCLDL70_99, btnFiltraPercentualePazientiConCLDL70, btnFiltraPercentualePazientiConCLDLPreTrattamento,
            btnFiltraPercentualePazientiConCLDLPreTrattamento160, btnFiltraPercentualePazientiConCLDLPreTrattamento130_160, btnFiltraPercentualePazientiConCLDLPreTrattamento100_129,
            btnFiltraPercentualePazientiConCLDLPreTrattamento70_99, btnFiltraPercentualePazientiConCLDLPreTrattamento70, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100,
            btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70,
            btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70;

        //Pazienti Trattati
        internal Label labelRisultatoTotalePazientiTrattati, labelPercentualePazientiTrattatiConIpocolesterolemizzanti,
            labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160, labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160,
            labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130, labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100,
            labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70, labelPercentualePazientiTrattatiConAntipertensivi,
            labelPercentualePazientiTrattatiConAntipertensiviEPAS140, labelPercentualePazientiTrattatiConAntipertensiviEPAS130;
        internal Button btnFiltraTotalePazientiTrattati, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti,
            btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160,
            btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100,
            btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70, btnFiltraPercentualePazientiTrattatiConAntipertensivi,
            btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140, btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130;

        /// <summary>
        /// Five pixels wide in the auto-sized middle column of the main grid; dragging it
        /// redistributes width between the filter column and the list column.
        /// </summary>
        internal GridSplitter gridSplitter1;
        /// <summary>
        /// Its ItemsSource is bound with an empty Binding, so it shows whatever collection is the
        /// window's DataContext. Setting a new DataContext replaces the listed records.
        /// </summary>
        internal ListView listView;
        /// <summary>
        /// Only item in the status bar at the bottom of the DockPanel.
        /// </summary>
        internal StatusBarItem statusBarItem;


        /// <summary>
        /// Order matters: menu and status bar are docked before processingControl is added, so the
        /// processing control fills the middle. The ListView catches ButtonBase.ClickEvent as it
        /// bubbles up from its column headers and routes it to GridViewColumnHeaderClickedHandler.
        /// Each column binds to its header text with spaces removed: "Codice Paziente" binds to
        /// CodicePaziente and "Data Visita" to DataVisita, so the item type needs properties with
        /// those names.
        /// </summary>
        private void InitializeComponent()
        {
            audit = this;

            dockPanel = new DockPanel();
            this.Content = dockPanel;

            #region Menu

            Menu menu = new Menu();
            DockPanel.SetDock(menu, Dock.Top);
            dockPanel.Children.Add(menu);

            //Salvataggi
            MenuItem menuItemSalvataggi = new MenuItem();
            menu.Items.Add(menuItemSalvataggi);

            AggiungiVoce(menuItemSalvataggi, out menuItemSalvaAuditXML, menuItemSalvaAuditXML_Click);
            AggiungiVoce(menuItemSalvataggi, out menuItemSalvaAuditAnonimoXML, menuItemSalvaAuditAnonimoXML_Click);
            AggiungiVoce(menuItemSalvataggi, out menuItemSalvaRisultati, menuItemSalvaRisultati_Click);
            AggiungiVoce(menuItemSalvataggi, out menuItemSalvaRisultatiNumerici, menuItemSalvaRisultatiNumerici_Click);
            AggiungiVoce(menuItemSalvataggi, out menuItemStampaAudit, StampaAudit_Click);

            //Spedizioni
            MenuItem menuItemSpedizioni = new MenuItem();
            menu.Items.Add(menuItemSpedizioni);

            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditAbruzzoCesi, out menuItemSpedisciRisultatiAuditAbruzzoCesi);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditAbruzzoGovernoClinico, out menuItemSpedisciRisultatiAuditAbruzzoGovernoClinico);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditAbruzzoMagic, out menuItemSpedisciRisultatiAuditAbruzzoMagic);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditCampaniaSynorel, out menuItemSpedisciRisultatiAuditCampaniaSynorel);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditLazio, out menuItemSpedisciRisultatiAuditLazio);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditMarcheMagic, out menuItemSpedisciRisultatiAuditMarcheMagic);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditMarcheSenigallia, out menuItemSpedisciRisultatiAuditMarcheSenigallia);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditMolise, out menuItemSpedisciRisultatiAuditMolise);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditPiemonteAlessandria, out menuItemSpedisciRisultatiAuditPiemonteAlessandria);

            MenuItem menuItemPiemonte = AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditPiemonte, out menuItemSpedisciRisultatiAuditPiemonte);
            AggiungiVoce(menuItemPiemonte, out menuItemSpedisciSchedeAuditTorleVioRaltaria, menuItemSpedisciSchedeAuditTorleVioRaltaria_Click);
            AggiungiVoce(menuItemPiemonte, out menuItemSpedisciSchedeAuditValtavia, menuItemSpedisciSchedeAuditDislipidemieValtaviaTest_Click);
            AggiungiVoce(menuItemPiemonte, out menuItemSpedisciSchedeAuditTorleVio, menuItemSpedisciSchedeAuditTorleVio_Click);

            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditPuglia, out menuItemSpedisciRisultatiAuditPuglia);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditSicilia, out menuItemSpedisciRisultatiAuditSicilia);
            AggiungiRegione(menuItemSpedizioni, out menuItemSpedisciSchedeAuditVeneto, out menuItemSpedisciRisultatiAuditVeneto);

            //Test
            MenuItem menuItemTest = new MenuItem();
            menuItemSpedizioni.Items.Add(menuItemTest);
            AggiungiVoce(menuItemTest, out menuItemSpedisciSchedeAuditTest, menuItemSpedisciSchedeAuditTest_Click);
            AggiungiVoce(menuItemTest, out menuItemSpedisciRisultatiAuditTest, menuItemSpedisciRisultatiAuditTest_Click);

            #endregion

            #region StatusBar

            StatusBar statusBar = new StatusBar();
            DockPanel.SetDock(statusBar, Dock.Bottom);
            statusBarItem = new StatusBarItem();
            statusBar.Items.Add(statusBarItem);
            dockPanel.Children.Add(statusBar);

            #endregion

            #region Contenuto

            processingControl = new ProcessingContentControl();
            dockPanel.Children.Add(processingControl);

            Grid gridPrincipale = new Grid();
            gridPrincipale.ColumnDefinitions.Add(new ColumnDefinition());
            gridPrincipale.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            gridPrincipale.ColumnDefinitions.Add(new ColumnDefinition());
            processingControl.Content = gridPrincipale;

            ScrollViewer scrollViewerFiltri = new ScrollViewer();
            scrollViewerFiltri.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Grid.SetColumn(scrollViewerFiltri, 0);
            gridPrincipale.Children.Add(scrollViewerFiltri);

            StackPanel panelFiltri = new StackPanel();
            scrollViewerFiltri.Content = panelFiltri;

            //Filtro autori
            comboBoxFiltroAutori = new ComboBox();
            comboBoxFiltroAutori.SelectionChanged += new SelectionChangedEventHandler(comboBoxFiltroAutori_SelectionChanged);
            panelFiltri.Children.Add(comboBoxFiltroAutori);

            //Totali
            AggiungiGruppo(panelFiltri, out gridTotali);
            datePickerDataInizio = new DatePicker();
            datePickerDataFine = new DatePicker();
            AggiungiRiga(gridTotali, datePickerDataInizio, datePickerDataFine);
            AggiungiFiltro(gridTotali, out labelRisultatoTotalePazienti, out btnFiltraTotalePazientiGestitiConQuick, btnFiltraTotalePazientiGestitiConQuick_Click);
            textBoxTotaleAssistiti = new TextBox();
            textBoxTotaleAssistiti.TextChanged += new TextChangedEventHandler(textBoxTotaleAssistiti_TextChanged);
            textBoxTotaleDislipidemie = new TextBox();
            textBoxTotaleDislipidemie.TextChanged += new TextChangedEventHandler(textBoxTotaleDislipidemie_TextChanged);
            AggiungiRiga(gridTotali, textBoxTotaleAssistiti, textBoxTotaleDislipidemie);
            labelPrevalenzaDislipidemie = new Label();
            AggiungiRiga(gridTotali, labelPrevalenzaDislipidemie, null);

            //Eta
            AggiungiGruppo(panelFiltri, out gridEta);
            AggiungiFiltro(gridEta, out labelRisultatoTotalePazientiEta, out btnFiltraTotalePazientiGestitiConQuickEta, btnFiltraTotalePazientiGestitiConQuickEta_Click);
            AggiungiFiltro(gridEta, out labelPercentualeRilevazioneEta, out btnFiltraPercentualeRilevazioneEta, btnFiltraPercentualeRilevazioneEta_Click);
            labelEtaMedia = new Label();
            AggiungiRiga(gridEta, labelEtaMedia, null);

            //Sesso
            AggiungiGruppo(panelFiltri, out gridSesso);
            AggiungiFiltro(gridSesso, out labelRisultatoTotalePazientiSesso, out btnFiltraTotalePazientiGestitiConQuickSesso, btnFiltraTotalePazientiGestitiConQuickSesso_Click);
            AggiungiFiltro(gridSesso, out labelPercentualeRilevazioneSesso, out btnFiltraPercentualeRilevazioneSesso, btnFiltraPercentualeRilevazioneSesso_Click);
            AggiungiFiltro(gridSesso, out labelPercentualeFemmine, out btnFiltraPercentualeFemmine, btnFiltraPercentualeFemmine_Click);
            AggiungiFiltro(gridSesso, out labelPercentualeMaschi, out btnFiltraPercentualeMaschi, btnFiltraPercentualeMaschi_Click);

            //Pazienti Diabetici
            AggiungiGruppo(panelFiltri, out gridPazientiDiabetici);
            AggiungiFiltro(gridPazientiDiabetici, out labelRisultatoTotalePazientiDiabete, out btnFiltraTotalePazientiDiabete, btnFiltraTotalePazientiDiabete_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConDiabete, out btnFiltraPercentualePazientiConDiabete, btnFiltraPercentualePazientiConDiabete_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConPregressoInfarto, out btnFiltraPercentualePazientiConPregressoInfarto, btnFiltraPercentualePazientiConPregressoInfarto_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConDiabeteEPregressoInfarto, out btnFiltraPercentualePazientiConDiabeteEPregressoInfarto, btnFiltraPercentualePazientiConDiabeteEPregressoInfarto_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConCoronopatia, out btnFiltraPercentualePazientiConCoronopatia, btnFiltraPercentualePazientiConCoronopatia_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConDislipidemiaFamiliare, out btnFiltraPercentualePazientiConDislipidemiaFamiliare, btnFiltraPercentualePazientiConDislipidemiaFamiliare_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConIperlipidemiaDaFarmaci, out btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci, btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConIperlipidemiaIRC, out btnFiltraPercentualePazientiConIperlipidemiaIRC, btnFiltraPercentualePazientiConIperlipidemiaIRC_Click);
            AggiungiFiltro(gridPazientiDiabetici, out labelPercentualePazientiConPrecedentiEventiCardiovascolari, out btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari, btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari_Click);

            //Fumatori
            AggiungiGruppo(panelFiltri, out gridFumatori);
            AggiungiFiltro(gridFumatori, out labelRisultatoTotalePazientiFumo, out btnFiltraTotalePazientiFumo, btnFiltraTotalePazientiFumo_Click);
            AggiungiFiltro(gridFumatori, out labelPercentualePazientiFumatori, out btnFiltraPercentualePazientiFumatori, btnFiltraPercentualePazientiFumatori_Click);
            AggiungiFiltro(gridFumatori, out labelPercentualePazientiFumatoriMaschi, out btnFiltraPercentualePazientiFumatoriMaschi, btnFiltraPercentualePazientiFumatoriMaschi_Click);
            AggiungiFiltro(gridFumatori, out labelPercentualePazientiFumatoriFemmine, out btnFiltraPercentualePazientiFumatoriFemmine, btnFiltraPercentualePazientiFumatoriFemmine_Click);

            //Pazienti con una registrazione
            AggiungiGruppo(panelFiltri, out gridPazientiConUnaRegistrazione);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelRisultatoTotalePazientiUnaRegistrazione, out btnFiltraTotalePazientiUnaRegistrazione, btnFiltraTotalePazientiUnaRegistrazione_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiPAS, out btnFiltraPercentualePazientiPAS, btnFiltraPercentualePazientiPAS_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiPAD, out btnFiltraPercentualePazientiPAD, btnFiltraPercentualePazientiPAD_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiBMI, out btnFiltraPercentualePazientiBMI, btnFiltraPercentualePazientiBMI_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiColesteroloTotale, out btnFiltraPercentualePazientiColesteroloTotale, btnFiltraPercentualePazientiColesteroloTotale_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiColesteroloHDL, out btnFiltraPercentualePazientiColesteroloHDL, btnFiltraPercentualePazientiColesteroloHDL_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiTrigliceridemia, out btnFiltraPercentualePazientiTrigliceridemia, btnFiltraPercentualePazientiTrigliceridemia_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiColesteroloLDL, out btnFiltraPercentualePazientiColesteroloLDL, btnFiltraPercentualePazientiColesteroloLDL_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiLivelloCLDL, out btnFiltraPercentualePazientiLivelloCLDL, btnFiltraPercentualePazientiLivelloCLDL_Click);
            AggiungiFiltro(gridPazientiConUnaRegistrazione, out labelPercentualePazientiCirconferenzaAddome, out btnFiltraPercentualePazientiCirconferenzaAddome, btnFiltraPercentualePazientiCirconferenzaAddome_Click);

            //Rischio CV
            AggiungiGruppo(panelFiltri, out gridRischioCV);
            AggiungiFiltro(gridRischioCV, out labelRisultatoTotalePazientiRischioCV, out btnFiltraTotalePazientiRischioCV, btnFiltraTotalePazientiRischioCV_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConRegistrazioneRCVISS, out btnFiltraPercentualePazientiConRegistrazioneRCVISS, btnFiltraPercentualePazientiConRegistrazioneRCVISS_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConCalcoloRCVCartaISS, out btnFiltraPercentualePazientiConCalcoloRCVCartaISS, btnFiltraPercentualePazientiConCalcoloRCVCartaISS_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConCalcoloRCVIndividualeISS, out btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS, btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConRegistrazioneLivelloRCVISS, out btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS, btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVCartaISS5, out btnFiltraPercentualePazientiRCVCartaISS5, btnFiltraPercentualePazientiRCVCartaISS5_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVCartaISS5_20, out btnFiltraPercentualePazientiRCVCartaISS5_20, btnFiltraPercentualePazientiRCVCartaISS5_20_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVCartaISS20_30, out btnFiltraPercentualePazientiRCVCartaISS20_30, btnFiltraPercentualePazientiRCVCartaISS20_30_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVCartaISS30, out btnFiltraPercentualePazientiRCVCartaISS30, btnFiltraPercentualePazientiRCVCartaISS30_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVIndividualeISS3, out btnFiltraPercentualePazientiRCVIndividualeISS3, btnFiltraPercentualePazientiRCVIndividualeISS3_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVIndividualeISS3_20, out btnFiltraPercentualePazientiRCVIndividualeISS3_20, btnFiltraPercentualePazientiRCVIndividualeISS3_20_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVIndividualeISS20_30, out btnFiltraPercentualePazientiRCVIndividualeISS20_30, btnFiltraPercentualePazientiRCVIndividualeISS20_30_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiRCVIndividualeISS30, out btnFiltraPercentualePazientiRCVIndividualeISS30, btnFiltraPercentualePazientiRCVIndividualeISS30_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConLivelloRCVPreTrattamentoAlto, out btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto, btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto_Click);
            AggiungiFiltro(gridRischioCV, out labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto, out btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto, btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto_Click);

            //FR Multipli
            AggiungiGruppo(panelFiltri, out gridFRMultipli);
            AggiungiFiltro(gridFRMultipli, out labelRisultatoTotalePazientiFRMultipli, out btnFiltraTotalePazientiFRMultipli, btnFiltraTotalePazientiFRMultipli_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140, out btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140, btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140, out btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140, btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoDiabetePASMag140, out btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140, btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100, out btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100, btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140, out btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140, btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoPASMag140, out btnFiltraPercentualePazientiConRCVMag20FumoPASMag140, btnFiltraPercentualePazientiConRCVMag20FumoPASMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20FumoCLDLMag100, out btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100, btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20DiabeteCLDLMag100, out btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100, btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20DiabetePASMag140, out btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140, btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140_Click);
            AggiungiFiltro(gridFRMultipli, out labelPercentualePazientiConRCVMag20CLDLMag100PASMag140, out btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140, btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140_Click);

            //BMI
            AggiungiGruppo(panelFiltri, out gridBMI);
            AggiungiFiltro(gridBMI, out labelRisultatoTotalePazientiBMI, out btnFiltraTotalePazientiBMI, btnFiltraTotalePazientiBMI_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConBMI, out btnFiltraPercentualePazientiConBMI, btnFiltraPercentualePazientiConBMI_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConBMIMag30, out btnFiltraPercentualePazientiConBMIMag30, btnFiltraPercentualePazientiConBMIMag30_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConBMIFra27e30, out btnFiltraPercentualePazientiConBMIFra27e30, btnFiltraPercentualePazientiConBMIFra27e30_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConBMIFra25e27, out btnFiltraPercentualePazientiConBMIFra25e27, btnFiltraPercentualePazientiConBMIFra25e27_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConBMIMin25, out btnFiltraPercentualePazientiConBMIMin25, btnFiltraPercentualePazientiConBMIMin25_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConCAMag102, out btnFiltraPercentualePazientiConCAMag102, btnFiltraPercentualePazientiConCAMag102_Click);
            AggiungiFiltro(gridBMI, out labelPercentualePazientiConCAMag88, out btnFiltraPercentualePazientiConCAMag88, btnFiltraPercentualePazientiConCAMag88_Click);

            //Colesterolo
            AggiungiGruppo(panelFiltri, out gridColesterolo);
            AggiungiFiltro(gridColesterolo, out labelRisultatoTotalePazientiColesterolo, out btnFiltraTotalePazientiColesterolo, btnFiltraTotalePazientiColesterolo_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL, out btnFiltraPercentualePazientiConCLDL, btnFiltraPercentualePazientiConCLDL_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL160, out btnFiltraPercentualePazientiConCLDL160, btnFiltraPercentualePazientiConCLDL160_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL130_160, out btnFiltraPercentualePazientiConCLDL130_160, btnFiltraPercentualePazientiConCLDL130_160_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL100_129, out btnFiltraPercentualePazientiConCLDL100_129, btnFiltraPercentualePazientiConCLDL100_129_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL70_99, out btnFiltraPercentualePazientiConCLDL70_99, btnFiltraPercentualePazientiConCLDL70_99_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDL70, out btnFiltraPercentualePazientiConCLDL70, btnFiltraPercentualePazientiConCLDL70_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento, out btnFiltraPercentualePazientiConCLDLPreTrattamento, btnFiltraPercentualePazientiConCLDLPreTrattamento_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento160, out btnFiltraPercentualePazientiConCLDLPreTrattamento160, btnFiltraPercentualePazientiConCLDLPreTrattamento160_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento130_160, out btnFiltraPercentualePazientiConCLDLPreTrattamento130_160, btnFiltraPercentualePazientiConCLDLPreTrattamento130_160_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento100_129, out btnFiltraPercentualePazientiConCLDLPreTrattamento100_129, btnFiltraPercentualePazientiConCLDLPreTrattamento100_129_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento70_99, out btnFiltraPercentualePazientiConCLDLPreTrattamento70_99, btnFiltraPercentualePazientiConCLDLPreTrattamento70_99_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiConCLDLPreTrattamento70, out btnFiltraPercentualePazientiConCLDLPreTrattamento70, btnFiltraPercentualePazientiConCLDLPreTrattamento70_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100, out btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100, out btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70, out btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70_Click);
            AggiungiFiltro(gridColesterolo, out labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70, out btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70, btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70_Click);

            //Pazienti Trattati
            AggiungiGruppo(panelFiltri, out gridPazientiTrattati);
            AggiungiFiltro(gridPazientiTrattati, out labelRisultatoTotalePazientiTrattati, out btnFiltraTotalePazientiTrattati, btnFiltraTotalePazientiTrattati_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzanti, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70, out btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70, btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConAntipertensivi, out btnFiltraPercentualePazientiTrattatiConAntipertensivi, btnFiltraPercentualePazientiTrattatiConAntipertensivi_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConAntipertensiviEPAS140, out btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140, btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140_Click);
            AggiungiFiltro(gridPazientiTrattati, out labelPercentualePazientiTrattatiConAntipertensiviEPAS130, out btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130, btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130_Click);

            //Splitter
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Width = 5;
            gridSplitter1.HorizontalAlignment = HorizontalAlignment.Stretch;
            gridSplitter1.ResizeDirection = GridResizeDirection.Columns;
            Grid.SetColumn(gridSplitter1, 1);
            gridPrincipale.Children.Add(gridSplitter1);

            //Elenco schede
            listView = new ListView();
            listView.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
            listView.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(GridViewColumnHeaderClickedHandler));
            GridView gridViewSchede = new GridView();
            foreach (string intestazione in new string[] { "Cognome", "Nome", "Codice Paziente", "Data Visita", "Autore", "Età", "Sesso" })
            {
                gridViewSchede.Columns.Add(new GridViewColumn { Header = intestazione, DisplayMemberBinding = new Binding(intestazione.Replace(" ", String.Empty)) });
            }
            listView.View = gridViewSchede;
            Grid.SetColumn(listView, 2);
            gridPrincipale.Children.Add(listView);

            #endregion

        }//end InitializeComponent


        /// <summary>
        /// Creates a menu item, subscribes the given handler to its Click event, and appends it to
        /// parent. Because items are appended, the order of calls is the order shown in the menu.
        /// </summary>
        private static void AggiungiVoce(ItemsControl parent, out MenuItem item, RoutedEventHandler click)
        {
            // Assigning the out parameter here stores the new item directly in the caller's field,
            // for example menuItemSalvaAuditXML.
            item = new MenuItem();
            item.Click += click;
            parent.Items.Add(item);
        }//end AggiungiVoce

        /// <summary>
        /// Adds one region submenu holding a "schede" item and a "risultati" item. It is an
        /// instance method, unlike its siblings, because it refers to the window's shared send
        /// handlers.
        /// </summary>
        private MenuItem AggiungiRegione(ItemsControl parent, out MenuItem schede, out MenuItem risultati)
        {
            MenuItem regione = new MenuItem();
            parent.Items.Add(regione);

            // The schede item always comes first and the risultati item second within every region
            // submenu.
            AggiungiVoce(regione, out schede, menuItemSpedisciSchedeAudit_Click);
            AggiungiVoce(regione, out risultati, menuItemSpedisciRisultatiAudit_Click);

            // Returned so the caller can append extra items after the pair, as happens for
            // Piemonte; other callers ignore it.
            return regione;
        }//end AggiungiRegione

        /// <summary>
        /// Creates an empty two-column grid and stacks it at the bottom of contenitore. Rows are
        /// added later, one per AggiungiRiga call.
        /// </summary>
        private static void AggiungiGruppo(Panel contenitore, out Grid grid)
        {
            grid = new Grid();
            // Star width lets the label column take whatever space the auto-sized button column
            // leaves.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // In a StackPanel, groups appear top to bottom in the order this is called.
            contenitore.Children.Add(grid);
        }//end AggiungiGruppo

        /// <summary>
        /// Appends a new auto-height row and places sinistra in column 0 and destra in column 1 of
        /// that row.
        /// </summary>
        private static void AggiungiRiga(Grid grid, UIElement sinistra, UIElement destra)
        {
            // The new row's index is the row count before adding: a grid that already has 2 rows
            // puts these elements in row 2.
            Int32 riga = grid.RowDefinitions.Count;
            // Auto height sizes each row to its tallest element instead of dividing the panel
            // height equally.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            Grid.SetRow(sinistra, riga);
            Grid.SetColumn(sinistra, 0);
            grid.Children.Add(sinistra);

            // A null destra leaves column 1 of this row empty, as for labelEtaMedia and
            // labelPrevalenzaDislipidemie; sinistra has no such check and must not be null.
            if (destra != null)
            {
                Grid.SetRow(destra, riga);
                Grid.SetColumn(destra, 1);
                grid.Children.Add(destra);
            }//end if
        }//end AggiungiRiga

        /// <summary>
        /// Creates one result label and its filter button, wires the button's Click to the given
        /// handler, and places both on a new row of grid through AggiungiRiga.
        /// </summary>
        private static void AggiungiFiltro(Grid grid, out Label label, out Button button, RoutedEventHandler click)
        {
            label = new Label();
            button = new Button();
            // Only the button gets a handler; the label receives no events here.
            button.Click += click;

            AggiungiRiga(grid, label, button);
        }//end AggiungiFiltro

        #endregion
    }
}
