using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Finestra di stampa: impagina un documento come tabella leggibile e lo stampa con
    /// PrintDialog. StampaAudit, StampaRegistroPazienti e StampaRegistroPatologia ne derivano.
    /// </summary>
    public partial class StampaMaschera : Window
    {
        /// <summary>
        /// La scheda (o un altro documento XML): una riga per ogni valore, con il nome dell'elemento
        /// diviso in parole ("ColesteroloTotale" diventa "Colesterolo Totale").
        /// </summary>
        public StampaMaschera(XDocument documentoXML) : this(Parole(documentoXML.Root.Name.LocalName))
        {
            AggiungiTabella(new[] { "Voce", "Valore" },
                documentoXML.Root.Descendants().Where(x => !x.HasElements).Select(x => new[] { Parole(x.Name.LocalName), x.Value }));
        }

        private static string Parole(string nome)
        {
            return Regex.Replace(nome, "(?<=[a-z])(?=[A-Z])", " ");
        }

        protected StampaMaschera(string titolo)
        {
            InitializeComponent();
            Title = "Stampa - " + titolo;
            documento.Blocks.Add(new Paragraph(new Run(titolo)) { FontSize = 16, FontWeight = FontWeights.Bold });
        }

        /// <summary>
        /// Aggiunge al documento una tabella con una riga d'intestazione e le righe date.
        /// </summary>
        protected void AggiungiTabella(string[] intestazioni, IEnumerable<string[]> righe)
        {
            Table tabella = new Table() { CellSpacing = 0 };
            TableRowGroup gruppo = new TableRowGroup();
            tabella.RowGroups.Add(gruppo);
            gruppo.Rows.Add(Riga(intestazioni, FontWeights.Bold));
            foreach (string[] valori in righe)
                gruppo.Rows.Add(Riga(valori, FontWeights.Normal));
            documento.Blocks.Add(tabella);
        }

        private static TableRow Riga(string[] valori, FontWeight peso)
        {
            TableRow riga = new TableRow();
            foreach (string valore in valori)
                riga.Cells.Add(new TableCell(new Paragraph(new Run(valore)) { FontWeight = peso }) { BorderBrush = System.Windows.Media.Brushes.Gray, BorderThickness = new Thickness(0, 0, 0, 0.5), Padding = new Thickness(2) });
            return riga;
        }

        private void buttonStampa_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog pd1 = new PrintDialog();
            if (pd1.ShowDialog().Value)
            {
                // La pagina del documento diventa quella della stampante, in una sola colonna
                documento.PageWidth = pd1.PrintableAreaWidth;
                documento.PageHeight = pd1.PrintableAreaHeight;
                documento.ColumnWidth = pd1.PrintableAreaWidth;
                pd1.PrintDocument(((IDocumentPaginatorSource)documento).DocumentPaginator, Title);
            }
        }

        private void buttonChiudi_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
