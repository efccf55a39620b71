/*
 * Window that shows one patient's past values from ListaSchedeDislipidemie.xml in the user's
 * Documents folder and appends a new dated record. The campi table drives both halves: each row
 * gives a grid column bound to an Assistito property and a label with a text box. The XML is
 * loaded once into schede; each successful add changes that document, saves it whole and rebuilds
 * the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// La piccola griglia dei valori del paziente (colesterolo, pressione arteriosa ecc.): mostra
    /// quelli già registrati in ListaSchedeDislipidemie.xml e vi aggiunge una riga datata, che
    /// RecuperaValoriPrecedenti riprende nella scheda successiva.
    /// </summary>
    public partial class Griglia : Window
    {
        // Elemento della scheda, proprietà di Assistito che lo mostra, intestazione
        private static readonly string[][] campi =
        {
            new[] { "ColesteroloTotale", "ColesteroloTotaleString", "Colesterolo Totale" },
            new[] { "ColesteroloHDL", "ColesteroloHDLString", "Colesterolo HDL" },
            new[] { "Trigliceridemia", "TrigliceridemiaString", "Trigliceridemia" },
            new[] { "LivelloLDLPreTrattamento", "CLDLPreTrattamentoString", "LDL PreTratt." },
            new[] { "PASistolicaPrimaMisurazione", "PASString", "PAS 1a" },
            new[] { "PADiastolicaPrimaMisurazione", "PADString", "PAD 1a" },
            new[] { "PASistolicaSecondaMisurazione", "PAS2String", "PAS 2a" },
            new[] { "PADiastolicaSecondaMisurazione", "PAD2String", "PAD 2a" },
            new[] { "Peso", "PesoString", "Peso" },
            new[] { "Altezza", "AltezzaString", "Altezza" },
            new[] { "CirconferenzaAddome", "CirconferenzaAddomeString", "Circ. Addome" }
        };

        private readonly string codiceFiscale;
        private readonly string fileSchede = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "belraRio", "QuickDislipidemie 2", "ListaSchedeDislipidemie.xml");
        /// <summary>
        /// Text boxes in the order of campi; buttonAggiungi_Click reads caselle[i] together with
        /// campi[i].
        /// </summary>
        private readonly List<TextBox> caselle = new List<TextBox>();
        private XDocument schede;

        public Griglia(string codiceFiscale)
        {
            InitializeComponent();
            this.codiceFiscale = codiceFiscale;
            labelPaziente.Content = "Codice Fiscale: " + codiceFiscale;
            datePickerData.SelectedDate = DateTime.Today;

            foreach (string[] campo in campi)
            {
                gridViewValori.Columns.Add(new GridViewColumn() { Header = campo[2], DisplayMemberBinding = new Binding(campo[1]) });
                TextBox casella = new TextBox() { Width = 60 };
                caselle.Add(casella);
                wrapPanelNuoviValori.Children.Add(new Label() { Content = campo[2] });
                wrapPanelNuoviValori.Children.Add(casella);
            }

            try
            {
                // A missing file starts from an empty SchedeDislipidemie root, which the first add
                // writes to disk; a load error leaves schede unset and disables the add button.
                schede = File.Exists(fileSchede) ? XDocument.Load(fileSchede) : new XDocument(new XElement("SchedeDislipidemie"));
                MostraValori();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Non è possibile caricare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                buttonAggiungi.IsEnabled = false;
            }
        }

        // I valori già registrati del paziente, dal più recente
        private void MostraValori()
        {
            // Records without a CodiceFiscale element are skipped instead of failing on Value; the
            // code must match exactly, case included.
            listViewValori.ItemsSource = (from scheda in schede.Root.Elements("SchedaDislipidemie")
                                          where scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == codiceFiscale
                                          select new Assistito(scheda)).OrderByDescending(a => a.DataVisita).ToList();
        }

        private void buttonAggiungi_Click(object sender, RoutedEventArgs e)
        {
            if (codiceFiscale == string.Empty || !datePickerData.SelectedDate.HasValue)
            {
                MessageBox.Show("Servono il codice fiscale del paziente e la data.", Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            XElement scheda = new XElement("SchedaDislipidemie",
                new XElement("CodiceFiscale", codiceFiscale),
                new XElement("DataVisita", datePickerData.SelectedDate.Value));
            double valore;
            for (int i = 0; i < campi.Length; i++)
            {
                // Dots become commas before parsing, so " 5.2 " is checked and stored as "5,2".
                // TryParse uses the current culture and only validates here: the parsed number is
                // unused and the text is stored.
                string testo = caselle[i].Text.Trim().Replace(".", ",");
                // An empty box adds no element, so a record holds only the values typed.
                if (testo == string.Empty)
                    continue;
                if (!double.TryParse(testo, out valore))
                {
                    MessageBox.Show("Valore non numerico: " + campi[i][2], Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    // One bad box stops the whole add before anything is written, and every box
                    // keeps its text.
                    return;
                }
                scheda.Add(new XElement(campi[i][0], testo));
            }

            try
            {
                // Creates the folder chain on the first save and does nothing when it exists.
                Directory.CreateDirectory(Path.GetDirectoryName(fileSchede));
                schede.Root.Add(scheda);
                schede.Save(fileSchede);
                // Boxes are cleared and the list reloaded only after the save succeeds.
                caselle.ForEach(c => c.Text = string.Empty);
                MostraValori();
            }
            catch (Exception ex)
            {
                // Takes the new record back out of schede so the list and later saves leave out
                // what was not written.
                scheda.Remove();
                MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void buttonChiudi_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
