using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Quick_Dislipidemie_2.Lib_Quick;
using Quick_Dislipidemie_2.Models;
using Quick_Dislipidemie_2.Models.File;
using Quick_Dislipidemie_2.Models.File.Account;
using Quick_Dislipidemie_2.XML;

// Kept out of the build: an unwired alternate of the btn..._Click handlers of Audit.Filtri.cs and
// Audit.FiltriRischio.cs (which Audit.Componenti.cs wires), written against classes this program
// does not have (AccountManager, Quick_Functions, AssistitoMethods, FillListView).
namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit
    {
        #region Apertura delle cartelle paziente

        /// <summary>
        /// Gestisce l'evento <see cref="E:MouseDoubleClick" />.
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With no selected row, the cast yields null and reading its codes throws. The catch
            // drops the exception, so a double-click on empty space opens nothing.
            try
            {
                var p = (Assistito) listView.SelectedItem;
                // Nothing opens when no account is logged in, because of the null-conditional
                // call.
                AccountManager.AccountLogged?.ApriCartellaPaziente(p.CodiceRegione, p.Codice, false);
            }
            catch (Exception)
            {
                // Non occorre fare niente.
            }
        }

        /// <summary>
        /// Gestisce l'evento <see cref="E:KeyDown" />.
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter is acted on. Other keys are left alone, and e.Handled is never set here.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // As with double-click, a missing selection throws inside the try and is silently
                // ignored.
                try
                {
                    var p = (Assistito) listView.SelectedItem;
                    AccountManager.AccountLogged?.ApriCartellaPaziente(p.CodiceRegione, p.Codice, false);
                }
                catch (Exception)
                {
                    // Non occorre fare niente.
                }
            }
        }

        #endregion Apertura delle cartelle paziente

        #region Ordinamento delle colonne

        /// <summary>
        /// Sorts the list by the clicked column header. Each header keeps its own direction in its
        /// Tag, so clicking a column reverses only that column's order. The order of every other
        /// header is left as it was.
        /// </summary>
        private void OnGridViewColumnHeaderClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // E attualmente in fase di caricamento la ListView alla cui Header
            // è stato cliccato, per cui non occorre fare nulla.
            if (!((sender is GridViewColumnHeader headClicked) && (headClicked.Role != GridViewColumnHeaderRole.Padding) && listView.Items.CurrentItem != null))
            {
                return;
            }
            // Tag must already hold a bool when the click arrives, because it is unboxed here. It
            // is flipped before use, so a header whose Tag starts as false sorts descending on its
            // first click.
            headClicked.Tag = !(bool) headClicked.Tag;
            // Convert.ToByte gives 0 for false and 1 for true. These map to
            // ListSortDirection.Ascending (0) and Descending (1). For example, Tag true gives 1,
            // which gives Descending.
            var direction = (ListSortDirection) Convert.ToByte((bool) headClicked.Tag);
            // A header with no column yields an empty name, which falls through to the default
            // branch.
            var columnName = headClicked.Column == null ? "" : headClicked.Column.Header.ToString();
            // Earlier sort keys are removed so that only the clicked column orders the list, never
            // a mix of old and new keys.
            listView.Items.SortDescriptions.Clear();

            try
            {
                // Headers whose text differs from the bound property name are mapped to that
                // property here. Every other header goes to the default branch, where the header
                // text itself, or a shorter header it starts with, becomes the property name.
                switch (columnName)
                {
                    case "ss":
                        listView.Items.SortDescriptions.Add(new SortDescription("CodiceAutore", direction));
                        break;
                    case "ss RicettaRossa":
                        listView.Items.SortDescriptions.Add(new SortDescription("AutoreRicettaRossa", direction));
                        break;
                    // This header sorts on DataUltimoContatto, the same property as "Data ultimo
                    // contatto".
                    case "Data Diagnosi":
                        listView.Items.SortDescriptions.Add(new SortDescription("DataUltimoContatto", direction));
                        break;
                    case "Data di nascita":
                        listView.Items.SortDescriptions.Add(new SortDescription("DataNascita", direction));
                        break;
                    case "Data ultimo contatto":
                        listView.Items.SortDescriptions.Add(new SortDescription("DataUltimoContatto", direction));
                        break;
                    case "RCV per carta da TIN":
                        listView.Items.SortDescriptions.Add(new SortDescription("RCVCarta", direction));
                        break;
                    case "Livello del rischio CV":
                        listView.Items.SortDescriptions.Add(new SortDescription("RCVIndividuale", direction));
                        break;
                    case "Livello RCV PreTrattamento":
                        listView.Items.SortDescriptions.Add(new SortDescription("LivelloRCVPreTrattamento", direction));
                        break;

                    // No explicit mapping exists here, so the property name is taken from the
                    // header text. Renaming a column header changes the property it sorts on
                    // unless a case above is added.
                    default:
                        // Scans all columns for a header that is a strictly shorter prefix of the
                        // clicked header. Each match replaces columnName, so later matches must be
                        // shorter again. The result is the last such prefix in column order. If no
                        // header qualifies, the full header text is used unchanged.
                        foreach (var c in listView.Columns)
                        {
                            // A candidate is skipped when it is as long as or longer than the
                            // current name, or when the current name does not start with it. The
                            // clicked column itself is always skipped because its length is equal.
                            // The StartsWith check uses the current culture.
                            if (c.Header.ToString().Length == columnName.Length ||
                                c.Header.ToString().Length > columnName.Length ||
                                columnName.StartsWith(c.Header.ToString(), StringComparison.CurrentCulture) ==
                                false)
                            {
                                continue;
                            }
                            // Example: with headers "BMI" and "BMI kg/m2", clicking "BMI kg/m2"
                            // narrows the name to "BMI". That name then becomes the sort property.
                            columnName = c.Header.ToString();
                        }
                        listView.Items.SortDescriptions.Add(new SortDescription(columnName, direction));
                        break;
                }
                // Records the column only after its sort description was added, so a failed sort
                // never becomes the last sorted column.
                lastColumnSorted = headClicked.Column;

            }
            catch (Exception exc)
            {
                // Any error while building the sort shows this message and then ends the
                // application, rather than leaving the window running.
                MessageBox.Show("Si è verificato un errore che ha comportato\n" +
                                "la chiusura dell'applicazione.\n\n" + exc.Message,
                    "Quick Dislipidemie", MessageBoxButton.OK, MessageBoxImage.Error);
                Quick_Functions.Exit();
            }
        }

        #endregion Ordinamento delle colonne

        #region Risultati Generale

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiGestitiConQuick".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiGestitiConQuick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Every handler clears the rows first so the previous indicator's patients are removed
            // before the new list is filled in.
            listView.Items.Clear();
            FillListView(listAssistitiGestitiConQuick);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiGestitiConQuickEta".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiGestitiConQuickEta(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows the same full list as the total-patients button, not an age-specific subset.
            listView.Items.Clear();
            FillListView(listAssistitiGestitiConQuick);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualeRilevazioneEta".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualeRilevazioneEta(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiConRilevazioneEta);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiGestitiConQuickSesso".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiGestitiConQuickSesso(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows the same full list as the total-patients button, not a sex-specific subset.
            listView.Items.Clear();
            FillListView(listAssistitiGestitiConQuick);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualeRilevazioneSesso".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualeRilevazioneSesso(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiConRilevazioneSesso);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualeFemmine".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualeFemmine(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Matching is exact and case-sensitive on "F". Patients whose Sesso holds any other
            // value appear under neither sex.
            FillListView(listAssistitiConRilevazioneSesso?.FindAll(a => a.Sesso == "F"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualeMaschi".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualeMaschi(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Matching is exact and case-sensitive on "M". FindAll returns an empty list when
            // nobody matches.
            FillListView(listAssistitiConRilevazioneSesso?.FindAll(a => a.Sesso == "M"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiDiabete".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiDiabete(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiDiabetici);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConDiabete".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConDiabete(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiDiabetici);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConPregressoInfarto".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConPregressoInfarto(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiPregressoInfarto);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConDiabeteEPregressoInfarto".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConDiabeteEPregressoInfarto(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiDiabeticiEPregressoInfarto);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConDislipidemiaFamiliare".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConDislipidemiaFamiliare(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiDislipidemiaFamiliare);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConIperlipidemiaDaFarmaci".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConIperlipidemiaDaFarmaci(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiIperlipidemiaFarmacologica);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConIperlipidemiaIRC".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConIperlipidemiaIRC(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiIperlipidemiaIRC);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConPrecedentiEventiCardiovascolari(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiPrecedentiEventiCardiovascolari);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiFumo".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiFumo(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiFumatori);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiFumatori".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiFumatori(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiFumatori);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiFumatoriMaschi".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiFumatoriMaschi(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Only smokers whose Sesso is exactly "M" are kept. A null list of smokers passes null
            // on.
            FillListView(listAssistitiFumatori?.FindAll(a => a.Sesso == "M"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiFumatoriFemmine".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiFumatoriFemmine(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Only smokers whose Sesso is exactly "F" are kept.
            FillListView(listAssistitiFumatori?.FindAll(a => a.Sesso == "F"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiUnaRegistrazione".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiUnaRegistrazione(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows the PAD list, the same one the PAD percentage button shows.
            listView.Items.Clear();
            FillListView(listAssistitiPAD);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiPAS".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiPAS(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiPAD".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiPAD(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiPAD);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiBMI".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiBMI(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiBMI);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiColesteroloTotale".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiColesteroloTotale(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiColesteroloTotale);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiColesteroloHDL".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiColesteroloHDL(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiColesteroloHDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrigliceridemia".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrigliceridemia(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiTrigliceridemia);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiColesteroloLDL".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiColesteroloLDL(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiColesteroloLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiLivelloCLDL".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiLivelloCLDL(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiLivelloLDLPreTrattamento);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiCirconferenzaAddome".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiCirconferenzaAddome(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiCirconferenzaAddome);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiRischioCV".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiRischioCV(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVCartaORCVIndividuale);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRegistrazioneRCVISS".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRegistrazioneRCVISS(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVCartaORCVIndividuale);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCalcoloRCVCartaISS".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCalcoloRCVCartaISS(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVCarta);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCalcoloRCVIndividualeISS".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCalcoloRCVIndividualeISS(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVIndividuale);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRegistrazioneLivelloRCVISS(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVCartaORCVIndividuale);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVCartaISS5".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVCartaISS5(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a RCVCarta of exactly 5 is left out of this band.
            FillListView(listAssistitiRCVCarta?.FindAll(a => a.RCVCarta < 5));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVCartaISS5_20".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVCartaISS5_20(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The 5–20 band is delegated to AssistitoMethods, which decides whether each bound is
            // included.
            FillListView(AssistitoMethods.FilterPatientListByRCVCarta(listAssistitiRCVCarta, 5, 20));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVCartaISS20_30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVCartaISS20_30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Both bounds are inclusive, so a value of exactly 30 appears in this band and also in
            // the 30-and-over band.
            FillListView(listAssistitiRCVCarta?.FindAll(a => a.RCVCarta >= 20 && a.RCVCarta <= 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVCartaISS30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVCartaISS30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The band starts at 30 inclusive, so it overlaps the 20–30 band at 30.
            FillListView(listAssistitiRCVCarta?.FindAll(a => a.RCVCarta >= 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVIndividualeISS3".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVIndividualeISS3(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a RCVIndividuale of exactly 3 is left out of this band.
            FillListView(listAssistitiRCVIndividuale?.FindAll(a => a.RCVIndividuale < 3));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVIndividualeISS3_20".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVIndividualeISS3_20(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The 3–20 band is delegated to AssistitoMethods, which decides whether each bound is
            // included.
            FillListView(AssistitoMethods.FilterPatientListByRCVIndividuale(listAssistitiRCVIndividuale, 3, 20));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVIndividualeISS20_30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVIndividualeISS20_30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Both bounds are inclusive, so a RCVIndividuale of exactly 30 also appears in the
            // 30-and-over band.
            FillListView(listAssistitiRCVIndividuale?.FindAll(a => a.RCVIndividuale >= 20 && a.RCVIndividuale <= 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiRCVIndividualeISS30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiRCVIndividualeISS30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The band starts at 30 inclusive.
            FillListView(listAssistitiRCVIndividuale?.FindAll(a => a.RCVIndividuale >= 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConLivelloRCVPreTrattamentoAlto(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The match is exact and case-sensitive on "Alto", so "Molto alto" is not included
            // here.
            FillListView(listAssistitiRCVPreTrattamento?.FindAll(a => a.LivelloRCVPreTrattamento == "Alto"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The match is exact on "Molto alto", including its case and the space between the
            // words.
            FillListView(listAssistitiRCVPreTrattamento?.FindAll(a => a.LivelloRCVPreTrattamento == "Molto alto"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiFRMultipli".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiFRMultipli(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The multiple-risk-factor total shows the same list as the smoking-diabetes-LDL-PAS
            // button below.
            FillListView(listAssistitiRCVFumoDiabeteCLDLPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoDiabeteCLDLPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoCLDLPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoDiabetePAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoDiabeteCLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVDiabeteCLDLPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoPASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoPASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVFumoCLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVDiabeteCLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20DiabetePASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVDiabetePAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiRCVCLDLPAS);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiBMI".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiBMI(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiBMI);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConBMI".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConBMI(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiBMI);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConBMIMag30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConBMIMag30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a BMI of exactly 30 is not listed here.
            FillListView(listAssistitiBMI?.FindAll(a => a.BMI > 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConBMIFra27e30".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConBMIFra27e30(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The 27–30 band is delegated to AssistitoMethods, which decides whether each bound is
            // included.
            FillListView(AssistitoMethods.FilterPatientListByBMI(listAssistitiBMI, 27, 30));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConBMIFra25e27".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConBMIFra25e27(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The 25–27 band is delegated in the same way.
            FillListView(AssistitoMethods.FilterPatientListByBMI(listAssistitiBMI, 25, 27));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConBMIMin25".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConBMIMin25(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a BMI of exactly 25 is not listed here.
            FillListView(listAssistitiBMI?.FindAll(a => a.BMI < 25));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCAMag102".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCAMag102(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a circumference of exactly 102 is excluded.
            FillListView(listAssistitiCirconferenzaAddome?.FindAll(a => a.CirconferenzaAddome > 102));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCAMag88".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCAMag88(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Everyone listed by the over-102 button also appears here, because the over-88 list
            // includes them.
            FillListView(listAssistitiCirconferenzaAddome?.FindAll(a => a.CirconferenzaAddome > 88));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiColesterolo".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiColesterolo(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The cholesterol total shows the LDL list.
            FillListView(listAssistitiColesteroloLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiColesteroloLDL);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so an LDL of exactly 160 is excluded from this band.
            FillListView(listAssistitiColesteroloLDL?.FindAll(a => a.ColesteroloLDL > 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL130_160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL130_160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The 130–160 band is delegated to AssistitoMethods, which decides whether each bound
            // is included.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiColesteroloLDL, 130, 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL100_129".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL100_129(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The upper bound 129 leaves 130 to the next band up.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiColesteroloLDL, 100, 129));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL70_99".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL70_99(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The upper bound 99 leaves 100 to the next band up.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiColesteroloLDL, 70, 99));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDL70".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDL70(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The under-70 band is passed as 0 to 69, so the lower bound is 0.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiColesteroloLDL, 0, 69));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiLivelloLDLPreTrattamento);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // This band compares ColesteroloLDL on the pre-treatment list, and the comparison is
            // strict, so exactly 160 is excluded.
            FillListView(listAssistitiLivelloLDLPreTrattamento?.FindAll(a => a.ColesteroloLDL > 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento130_160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento130_160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The pre-treatment bands from here on go through FilterListByLivelloPreTrattamento
            // with the same bounds as the LDL bands.
            FillListView(AssistitoMethods.FilterListByLivelloPreTrattamento(listAssistitiLivelloLDLPreTrattamento, 130, 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento100_129".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento100_129(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(AssistitoMethods.FilterListByLivelloPreTrattamento(listAssistitiLivelloLDLPreTrattamento, 100, 129));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento70_99".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento70_99(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(AssistitoMethods.FilterListByLivelloPreTrattamento(listAssistitiLivelloLDLPreTrattamento, 70, 99));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiConCLDLPreTrattamento70".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiConCLDLPreTrattamento70(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The under-70 pre-treatment band is passed as 0 to 69.
            FillListView(AssistitoMethods.FilterListByLivelloPreTrattamento(listAssistitiLivelloLDLPreTrattamento, 0, 69));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The level string must be exactly "Alto". The second argument is a key that the
            // helper interprets, here meaning LDL at or below 100.
            FillListView(AssistitoMethods.FilterPatientListByRelazioneRCVPreTrattamentoECLDL(listAssistitiLivelloRCVPreTrattamentoECLDL, "Alto", "MinoreUguale100"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Same level as above, but with the "Minore100" key instead of "MinoreUguale100".
            FillListView(AssistitoMethods.FilterPatientListByRelazioneRCVPreTrattamentoECLDL(listAssistitiLivelloRCVPreTrattamentoECLDL, "Alto", "Minore100"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The level string must be exactly "Molto alto", with its case and space.
            FillListView(AssistitoMethods.FilterPatientListByRelazioneRCVPreTrattamentoECLDL(listAssistitiLivelloRCVPreTrattamentoECLDL, "Molto alto", "MinoreUguale70"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // Same level as above, but with the "Minore70" key instead of "MinoreUguale70".
            FillListView(AssistitoMethods.FilterPatientListByRelazioneRCVPreTrattamentoECLDL(listAssistitiLivelloRCVPreTrattamentoECLDL, "Molto alto", "Minore70"));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraTotalePazientiTrattati".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraTotalePazientiTrattati(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The treated-patients total shows the antihypertensive-therapy list.
            FillListView(listAssistitiTerapiaIpertensiva);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiIpocolesterolemizzanti);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The comparison is strict, so a treated patient with an LDL of exactly 160 is
            // excluded.
            FillListView(listAssistitiIpocolesterolemizzanti?.FindAll(a => a.ColesteroloLDL > 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiIpocolesterolemizzanti, 130, 160));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The upper bound 129 leaves 130 to the 130–160 band.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiIpocolesterolemizzanti, 100, 129));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // This band is half-open: 70 is included and 100 is not. Because it uses a direct
            // comparison rather than the helper, any value from 70 up to but not including 100
            // falls in it.
            FillListView(listAssistitiIpocolesterolemizzanti?.FindAll(a => a.ColesteroloLDL < 100 && a.ColesteroloLDL >= 70));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The under-70 band is passed as 0 to 69.
            FillListView(AssistitoMethods.FilterPatientListByColesteroloLDL(listAssistitiIpocolesterolemizzanti, 0, 69));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConAntipertensivi".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConAntipertensivi(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            FillListView(listAssistitiTerapiaIpertensiva);
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The "under 140" button is passed as 0 to 139.
            FillListView(AssistitoMethods.FilterPatientListByPAS(listAssistitiTerapiaIpertensiva, 0, 139));
        }

        /// <summary>
        /// Gestisce l'evento di click sul bottone "btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130".
        /// </summary>
        /// <param name="sender">Origine dell'evento.</param>
        /// <param name="e">Dati generati dall'evento.</param>
        private void OnClickbtnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130(object sender, System.Windows.RoutedEventArgs e)
        {
            listView.Items.Clear();
            // The "under 130" button is passed as 0 to 129.
            FillListView(AssistitoMethods.FilterPatientListByPAS(listAssistitiTerapiaIpertensiva, 0, 129));
        }

        #endregion Risultati Generale
    }
}
