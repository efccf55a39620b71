using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Mostra il report della scheda, anonimo e completo, da selezionare e copiare.
    /// </summary>
    public partial class Report : Window
    {
        public Report(string anonimo, string completo)
        {
            InitializeComponent();
            textBoxReportAnonimo.Text = anonimo;
            textBoxReportCompleto.Text = completo;
        }

        private void buttonChiudi_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
