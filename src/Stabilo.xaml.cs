using System;
using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Misurazione della pressione con lo Stabil-O-Graph: l'utente riporta la lettura che
    /// l'apparecchio mostra e il suo numero di serie. La lettura va nella prima misurazione della
    /// scheda, il numero di serie nella tabella di SqliteUpdate.
    /// </summary>
    public partial class Stabilo : Window
    {
        public Stabilo(string codiceFiscale, string nome, string cognome)
        {
            InitializeComponent();
            labelPaziente.Content = nome + " " + cognome + " - " + codiceFiscale;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            double pas, pad;
            if (!double.TryParse(textBoxPAS.Text.Replace(".", ","), out pas) || !double.TryParse(textBoxPAD.Text.Replace(".", ","), out pad))
            {
                MessageBox.Show("La pressione sistolica e la diastolica devono essere numeri.", Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            App.MainWindow.UpdateFromStabilOGraph(pas, pad);

            if (textBoxSeriale.Text.Trim() != string.Empty)
            {
                try
                {
                    SqliteUpdate database = new SqliteUpdate(AppDomain.CurrentDomain.BaseDirectory);
                    database.AddSerialiStabilo();
                    database.RegistraSerialeStabilo(textBoxSeriale.Text.Trim());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Non è possibile registrare il numero di serie: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            Close();
        }

        private void buttonAnnulla_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
