/*
 * Supports the Audit window with four jobs. It exports visit records to an XML file, filtered by
 * the author combo box. It recomputes a prevalence percentage whenever either of two count boxes
 * changes. It sorts the list view by the clicked column header. Its filter buttons swap the list
 * view's items between precomputed patient lists. Sorting keeps its state in lastColumnSorted and
 * lastDirection, so each header click flips the direction of the click before it. The filter
 * buttons share listOfAllButtons and listView through RefreshGridAssistiti. It highlights at most
 * one button and falls back to listAssistitiGestitiConQuick when the active button is pressed
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;
using System.Linq;
using Microsoft.Win32;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Builds a new XML document, fills it from the SchedaDislipidemie elements of
        /// elencoPazienti, then asks where to save it. Any exception during building, the dialog or
        /// the save lands in one catch that shows a message box. In that case nothing is written,
        /// because Save is the last step.
        /// </summary>
        private void menuItemSalvaAuditAnonimoXML_Click(object sender, RoutedEventArgs e)
        {
            XDocument schedeAnonime = new XDocument();
            // On an empty XDocument, AddFirst creates the root, so Root on the next line is this
            // element and never null.
            schedeAnonime.AddFirst(new XElement("SchedeDislipidemie"));
            XElement rootNode = schedeAnonime.Root;
            rootNode.Add(new XAttribute("versione", "1.0"));

            try
            {
                // This LINQ query is deferred and runs only when the foreach below enumerates it.
                // If the "Tutti" branch replaces it, the author-filtered version is never
                // executed. The match is an exact, case-sensitive string equality between Autore
                // and the combo box text.
                var enumerableElencoPazientiOrdered = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                                      select new AssistitoConFarmaci(scheda) into scheda
                                                      where scheda.Autore == comboBoxFiltroAutori.Text
                                                      orderby scheda.DataVisita descending
                                                      select scheda;

                // "Tutti" in the combo box means no author filter. For example, with three records
                // by two authors, all three are exported, still ordered by most recent DataVisita
                // first.
                if (comboBoxFiltroAutori.Text == "Tutti")
                {
                    enumerableElencoPazientiOrdered = from scheda in elencoPazienti.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie")
                                                      select new AssistitoConFarmaci(scheda) into scheda
                                                      orderby scheda.DataVisita descending
                                                      select scheda;
                }

                // Enumeration starts here, so each AssistitoConFarmaci constructor runs now. An
                // exception from any one record abandons the whole export and goes to the catch,
                // instead of skipping that record.
                foreach (AssistitoConFarmaci paziente in enumerableElencoPazientiOrdered)
                {
                    // Every exported record gets a Farmaci element, even with no drugs, because
                    // the element is created before the null check and always added below.
                    XElement elementFarmaci = new XElement("Farmaci");
                    if (paziente.Farmaci != null)
                    {
                        // Farmaci is walked as plain objects. Items that are not Farmaco are
                        // silently skipped, so only Farmaco entries reach the XML.
                        foreach (object elemento in paziente.Farmaci)
                        {
                            if (elemento is Farmaco)
                            {
                                Farmaco farmaco = (Farmaco)elemento;
                                // The prescription date is written as year-month-day, for example
                                // 2021-03-07, independent of the current culture. The other values
                                // are given to XElement as content objects, which XElement turns
                                // into text. A null value yields an empty element instead of
                                // failing.
                                var elementFarmaco =
                                    new XElement("Farmaco",
                                                     new XElement("data_prescrizione", farmaco.DataPrescrizioneDateTime.ToString("yyyy-MM-dd")),
                                                     new XElement("nome_prescrizione", farmaco.NomePrescrizione),
                                                     new XElement("nome_principio_attivo", farmaco.NomePrincipioAttivo),
                                                     new XElement("codice_atc_significativo", farmaco.CodiceATCSignificativo),
                                                     new XElement("farmaco_continuativo", farmaco.FarmacoContinuativo),
                                                     new XElement("tipo_concessione", farmaco.TipoConcessione),
                                                     new XElement("quantita", farmaco.Quantita),
                                                     new XElement("prezzo", farmaco.Prezzo)
                                                     );
                                elementFarmaci.Add(elementFarmaco);
                            }
                        }
                    }
                    // The order of the arguments fixes the child order of each SchedaDislipidemie
                    // in the output. Farmaci sits between Note and Eta, so anything that reads
                    // this file by position depends on that order.
                    rootNode.Add(new XElement("SchedaDislipidemie",
                        new XElement("PASistolicaPrimaMisurazione", paziente.PASString),
                        new XElement("PASistolicaSecondaMisurazione", paziente.PAS2String),
                        new XElement("PADiastolicaPrimaMisurazione", paziente.PADString),
                        new XElement("PADiastolicaSecondaMisurazione", paziente.PAD2String),
                        new XElement("TerapiaAntipertensivaInCorso", paziente.TerapiaIpertensiva.ToString()),
                        new XElement("PrecedentiEventiCardiovascolari", paziente.PrecedentiEventiCardiovascolari.ToString()),
                        new XElement("CalcoloRCVIndividualeCuoreISS", paziente.RCVIndividualeString),
                        new XElement("CalcoloRCVCartaCuoreISS", paziente.RCVCartaString),
                        new XElement("Diabete", paziente.Diabete),
                        new XElement("TerapiaIpocolesterolemizzante", paziente.TerapiaIpocolesterolemizzante.ToString()),
                        new XElement("NomePrescrizione", paziente.TerapiaInCorso),
                        new XElement("EventiCVNota13", paziente.Coronopatia.ToString()),
                        new XElement("ColesteroloLDL", paziente.ColesteroloLDLString),
                        new XElement("ColesteroloHDL", paziente.ColesteroloHDLString),
                        new XElement("Trigliceridemia", paziente.TrigliceridemiaString),
                        new XElement("ColesteroloTotale", paziente.ColesteroloTotaleString),
                        new XElement("LivelloRCVPreTrattamento", paziente.RCVPreTrattamento),
                        new XElement("LivelloLDLPreTrattamento", paziente.CLDLPreTrattamentoString),
                        new XElement("TargetLDL", paziente.TargetLDLString),
                        new XElement("RiduzioneLDLTarget", paziente.RidCLDLTargetString),
                        new XElement("PregressoInfarto", paziente.PregressoInfartoEventiCVNota13),
                        new XElement("DislipidemiaFamiliare", paziente.DislipidemiaFamiliare),
                        new XElement("IperlipidemiaFarmacologica", paziente.IperlipidemiaFarmacologica),
                        new XElement("IperlipidemiaIRC", paziente.IperlipidemiaIRC),
                        new XElement("FarmacoConsigliato1", paziente.FarmacoConsigliato1),
                        new XElement("FarmacoConsigliato2", paziente.FarmacoConsigliato2),
                        new XElement("FarmacoConsigliato3", paziente.FarmacoConsigliato3),
                        new XElement("TipoPrescrizioneConsiglio", paziente.TipoPrescrizione),
                        new XElement("MotivazionePrescrittivaConsiglio", paziente.MotivazionePrescrittiva),
                        new XElement("Note", paziente.Note),
                        elementFarmaci,
                        new XElement("Eta", paziente.EtaString),
                        new XElement("Sesso", paziente.Sesso),
                        new XElement("Peso", paziente.PesoString),
                        new XElement("Altezza", paziente.AltezzaString),
                        new XElement("BMI", paziente.BMIString),
                        new XElement("CirconferenzaAddome", paziente.CirconferenzaAddomeString),
                        new XElement("Fumo", paziente.Fumo.ToString()),
                        new XElement("DataVisita", paziente.DataVisitaString),
                        new XElement("CodicePaziente", paziente.CodicePaziente),
                        new XElement("Autore", paziente.Autore),
                        new XElement("InsorgenzaDislipidemie", paziente.InsorgenzaDislipidemie),
                        new XElement("ConsensoGestioneIntegrata", paziente.ConsensoInformato)
                        ));
                }
                // The dialog opens only after every record has been turned into XML. A failure
                // while building records therefore never shows it.
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = "Schede Audit Dislipidemie Anonima (*.xml)|*.xml";
                // Personal resolves to the current user's Documents folder, which is the starting
                // directory offered.
                saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFile.FileName = "SchedeDislipidemieAuditAnonima.xml";
                // ShowDialog returns a nullable bool. It is true only when the user confirms, so
                // cancelling or closing the dialog skips the save with no message.
                if ((bool)saveFile.ShowDialog())
                {
                    schedeAnonime.Save(saveFile.FileName);
                }
            }
            catch (Exception ex)
            {
                // The exception message is appended to the fixed text, and the window's Title is
                // used as the caption.
                MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Prevalence is the ratio of the two boxes, formatted as a percentage with two decimals.
        /// For example, 25 and 200 give 0.125, shown as 12.50% in the culture's percent style. The
        /// positive check on the assistiti count stops a division by zero from showing infinity.
        /// Unparsable text throws inside the try and is swallowed, which leaves the label with its
        /// previous value. Both boxes use the current culture to parse.
        /// </summary>
        private void textBoxTotaleDislipidemie_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ( textBoxTotaleAssistiti.Text != "" && textBoxTotaleDislipidemie.Text != "" && Convert.ToDouble(textBoxTotaleAssistiti.Text) > 0 )
                    labelPrevalenzaDislipidemie.Content = ((double.Parse(textBoxTotaleDislipidemie.Text)) / (double.Parse(textBoxTotaleAssistiti.Text))).ToString("P2");
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the other TextChanged handler, so editing either count box recomputes the same
        /// label from both values.
        /// </summary>
        private void textBoxTotaleAssistiti_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxTotaleAssistiti.Text != "" && textBoxTotaleDislipidemie.Text != "" && Convert.ToDouble(textBoxTotaleAssistiti.Text) > 0)
                    labelPrevalenzaDislipidemie.Content = ((double.Parse(textBoxTotaleDislipidemie.Text)) / (double.Parse(textBoxTotaleAssistiti.Text))).ToString("P2");
            }
            catch { }
        }

        /// <summary>
        /// Handles header clicks for the list view. Clicks that do not come from a
        /// GridViewColumnHeader, such as clicks on rows, are ignored. Any exception is swallowed,
        /// so a failed sort leaves the view as it was, with no feedback.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                //check for header click
                if (e.OriginalSource is GridViewColumnHeader)
                {
                    // The direction flips relative to the last click whatever the column. After an
                    // ascending sort on one column, a click on a different column sorts it
                    // descending.
                    ListSortDirection direction;
                    //get header
                    GridViewColumn column = ((GridViewColumnHeader)e.OriginalSource).Column;
                    //clear sort
                    if (lastColumnSorted != null)
                        lastColumnSorted.HeaderTemplate = null;
                    //assign sortDescriptions to listview items
                    SortDescriptionCollection sorts = listView.Items.SortDescriptions;
                    //set directions
                    if (lastDirection == ListSortDirection.Ascending)
                        direction = ListSortDirection.Descending;
                    else
                        direction = ListSortDirection.Ascending;
                    // RenderSort swallows its own exceptions, so this call never throws to here.
                    RenderSort(sorts, column, direction);
                    // lastDirection is saved even when RenderSort failed, so the next click still
                    // toggles from the direction attempted here.
                    lastDirection = direction;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Performs sort rendering on the listview
        /// </summary>
        /// <param name="sorts">acquires items description</param>
        /// <param name="column">assigned description</param>
        /// <param name="direction">sort direction</param>
        private void RenderSort(SortDescriptionCollection sorts, GridViewColumn column, ListSortDirection direction)
        {
            //clear the current description in list
            try
            {
                // Clearing first keeps at most one sort key, so each click replaces the previous
                // sort instead of adding a secondary key.
                sorts.Clear();
                // The sort property name is the header text with spaces removed. For example, a
                // header "Data Visita" sorts on "DataVisita". It only orders rows if the items
                // expose a property with exactly that name.
                sorts.Add(new SortDescription(Convert.ToString(column.Header).Replace(" ", String.Empty), direction));
                // The column is remembered only after the sort was added, so the next click clears
                // the template of the last column that actually sorted.
                lastColumnSorted = column;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the sorting on the specified sortBy column as per the sortingDirection specified.
        /// </summary>
        /// <param name="sortBy">Name of the column to sort</param>
        /// <param name="direction">Specifies the sorting direction</param>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            //acquires listview default model
            ICollectionView dataView = CollectionViewSource.GetDefaultView(listView.ItemsSource);

            //clears previous model sorting
            dataView.SortDescriptions.Clear();

            //creates a new sort description for the current column
            SortDescription sd = new SortDescription(sortBy, direction);

            //add current sort description to listview default model
            dataView.SortDescriptions.Add(sd);

            //performs the refresh of visualized column
            dataView.Refresh();
        }

        /// <summary>
        /// Makes a filter button a toggle. Pressing the highlighted button restores
        /// listAssistitiGestitiConQuick and un-highlights it. Pressing any other button highlights
        /// it and shows the given list. Every other button in listOfAllButtons is then reset, so at
        /// most one button stays highlighted. A null list sets ItemsSource to null, which leaves
        /// the grid empty.
        /// </summary>
        private void RefreshGridAssistiti(object sender, List<Assistito> listOfAssistiti) {
            try
            {
                // Brush equality here compares references. It detects the highlight only when the
                // background was set from Brushes.Teal, as the else branch does. If sender is not
                // a Button, the cast throws and the empty catch makes the click do nothing.
                if (((Button)sender).Background == Brushes.Teal)
                {
                    ((Button)sender).Background = System.Windows.SystemColors.ControlLightLightBrush;
                    listView.ItemsSource = listAssistitiGestitiConQuick;
                }
                else
                {
                    ((Button)sender).Background = Brushes.Teal;
                    listView.ItemsSource = listOfAssistiti;
                }

                // Equals on the buttons is a reference check, so only the exact sender keeps its
                // highlight.
                foreach (Button button in listOfAllButtons)
                {
                    if (!button.Equals(sender))
                    {
                        button.Background = System.Windows.SystemColors.ControlLightLightBrush;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// RefreshGridAssistiti catches its own exceptions. This catch runs only if building the
        /// argument throws, and then the grid is cleared with null. When a field is passed
        /// directly, as here, nothing in the argument can throw.
        /// </summary>
        private void btnFiltraTotalePazientiGestitiConQuick_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Several "Totale" buttons pass listAssistitiGestitiConQuick, the same list the off state
        /// restores. Toggling them changes only the button colour, not the rows shown.
        /// </summary>
        private void btnFiltraTotalePazientiGestitiConQuickEta_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualeRilevazioneEta_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Passes the age list as it is, so the grid shows exactly the records in
                // listAssistitiConRilevazioneEta.
                RefreshGridAssistiti(sender, listAssistitiConRilevazioneEta);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraTotalePazientiGestitiConQuickSesso_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualeRilevazioneSesso_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiConRilevazioneSesso);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualeFemmine_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Keeps records whose Sesso is "F" after upper-casing, so "f" matches too. A null
                // Sesso or a null source list throws while the argument is built. The catch then
                // passes null, which leaves the grid empty.
                RefreshGridAssistiti(sender, listAssistitiConRilevazioneSesso.Where(scheda => scheda.Sesso.ToUpper() == "F").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualeMaschi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same filter as the female button with "M". Values other than M or F appear in
                // neither sex filter.
                RefreshGridAssistiti(sender, listAssistitiConRilevazioneSesso.Where(scheda => scheda.Sesso.ToUpper() == "M").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraTotalePazientiDiabete_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConDiabete_Click(object sender, RoutedEventArgs e) {
            try
            {
                // The condition lists (diabetes, infarction, familial or drug-induced
                // dyslipidemia, IRC, CV events, smokers) are shown unfiltered. The on and off
                // states just switch between each list and the managed list.
                RefreshGridAssistiti(sender, listAssistitiDiabetici);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConPregressoInfarto_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiPregressoInfarto);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConDiabeteEPregressoInfarto_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiDiabeticiEPregressoInfarto);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConDislipidemiaFamiliare_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiDislipidemiaFamiliare);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiIperlipidemiaFarmacologica);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConIperlipidemiaIRC_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiIperlipidemiaIRC);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiPrecedentiEventiCardiovascolari);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraTotalePazientiFumo_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiFumatori_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiFumatori);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiFumatoriMaschi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Narrows the smokers list by sex with the same case-insensitive "M" test as the
                // plain sex filter, so a null Sesso among smokers clears the grid.
                RefreshGridAssistiti(sender, listAssistitiFumatori.Where(scheda => scheda.Sesso.ToUpper() == "M").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiFumatoriFemmine_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiFumatori.Where(scheda => scheda.Sesso.ToUpper() == "F").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraTotalePazientiUnaRegistrazione_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiPAS_Click(object sender, RoutedEventArgs e) {
            try
            {
                // The measurement buttons (PAS, PAD, BMI, lipids, LDL level, waist) show their
                // lists unchanged.
                RefreshGridAssistiti(sender, listAssistitiPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiPAD_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiPAD);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiBMI_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiBMI);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiColesteroloTotale_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiColesteroloTotale);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiColesteroloHDL_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiColesteroloHDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrigliceridemia_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiTrigliceridemia);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiColesteroloLDL_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiLivelloCLDL_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiCirconferenzaAddome_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiCirconferenzaAddome);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraTotalePazientiRischioCV_Click(object sender, RoutedEventArgs e) {
            try {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            } catch {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRegistrazioneRCVISS_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Shows records in listAssistitiRCVCartaORCVIndividuale, whose name suggests
                // either risk calculation. The list's contents are decided elsewhere.
                RefreshGridAssistiti(sender, listAssistitiRCVCartaORCVIndividuale);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCalcoloRCVCartaISS_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVCarta);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVIndividuale);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS_Click(object sender, RoutedEventArgs e) {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVPreTrattamento);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVCartaISS5_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Matches the chart band by upper-casing, so "Sotto 5%" and "SOTTO 5%" both count.
                // A null RCVCarta throws and clears the grid through the catch.
                RefreshGridAssistiti(sender, listAssistitiRCVCarta.Where(scheda => scheda.RCVCarta.ToUpper() == "SOTTO 5%").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVCartaISS5_20_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Merges three chart bands into one 5–20% group by exact, case-sensitive
                // comparison. A value spelled differently, such as with spaces, falls outside
                // every band.
                RefreshGridAssistiti(sender, listAssistitiRCVCarta.Where(scheda => scheda.RCVCarta == "5-10%" || scheda.RCVCarta == "10-15%" || scheda.RCVCarta == "15-20%").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVCartaISS20_30_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Only the exact string "20-30%" is selected.
                RefreshGridAssistiti(sender, listAssistitiRCVCarta.Where(scheda => scheda.RCVCarta == "20-30%").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVCartaISS30_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Like the lowest band, this uses an upper-cased comparison, so letter case in
                // "Oltre 30%" does not matter.
                RefreshGridAssistiti(sender, listAssistitiRCVCarta.Where(scheda => scheda.RCVCarta.ToUpper() == "OLTRE 30%").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVIndividualeISS3_Click(object sender, RoutedEventArgs e) {
            try
            {
                // The individual-risk buttons split values into half-open ranges: below 3, from 3
                // up to 20, from 20 up to 30, and 30 or more. Each ordinary number lands in
                // exactly one. For example, 3 goes to the 3–20 group and 20 goes to the 20–30
                // group.
                RefreshGridAssistiti(sender, listAssistitiRCVIndividuale.Where(scheda => scheda.RCVIndividuale < 3).ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVIndividualeISS3_20_Click(object sender, RoutedEventArgs e) {
            try
            {
                // The lower bound is inclusive and the upper exclusive. A value of 19.9 is
                // included, while 20 belongs to the next button.
                RefreshGridAssistiti(sender, listAssistitiRCVIndividuale.Where(scheda => scheda.RCVIndividuale >= 3 && scheda.RCVIndividuale < 20).ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVIndividualeISS20_30_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Covers 20 inclusive to 30 exclusive, so 30 itself appears only under the highest
                // band.
                RefreshGridAssistiti(sender, listAssistitiRCVIndividuale.Where(scheda => scheda.RCVIndividuale >= 20 && scheda.RCVIndividuale < 30).ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiRCVIndividualeISS30_Click(object sender, RoutedEventArgs e) {
            try
            {
                // The upper band has no ceiling. Every value from 30 up, including very large
                // ones, is included.
                RefreshGridAssistiti(sender, listAssistitiRCVIndividuale.Where(scheda => scheda.RCVIndividuale >= 30).ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto_Click(object sender, RoutedEventArgs e) {
            try
            {
                // Selects pre-treatment levels equal to "ALTO" in any letter case. A null
                // RCVPreTrattamento throws while the argument is built and clears the grid through
                // the catch.
                RefreshGridAssistiti(sender, listAssistitiRCVPreTrattamento.Where(scheda => scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToList<Assistito>());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }
    }
}
