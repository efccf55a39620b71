using System.Collections.Generic;
using System.Windows;
using Quick_Dislipidemie_2.QuadeMex_Symenix;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per ImportazioneSchede.xaml: elenca le schede ricevute; quella scelta
    /// va in App.ImportScheda (codice fiscale) e App.ImportData (data visita).
    /// </summary>
    public partial class ImportazioneSchede : Window
    {
        public ImportazioneSchede(List<SchedaDislipidemie> schede)
        {
            InitializeComponent();
            listView1.ItemsSource = schede;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Nessuna scheda scelta: App.ImportScheda resta vuoto e il chiamante lo segnala.
            SchedaDislipidemie scelta = listView1.SelectedItem as SchedaDislipidemie;
            App.ImportScheda = scelta != null ? scelta.CodiceFiscale : string.Empty;
            if (scelta != null)
                App.ImportData = scelta.DataVisita;
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
