using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Credentials_TorleVio.xaml: il codice del medico per il servizio
    /// TorleVio (e Valtavia, vedi Credentials_Valtavia), letto da wsCredentials.wsCodiceMMG dopo
    /// la chiusura.
    /// </summary>
    public partial class Credentials_TorleVio : Window
    {
        public Credentials_TorleVio()
        {
            InitializeComponent();
            textBox1.Focus();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (textBox1.Text == string.Empty)
            {
                MessageBox.Show("Inserire il codice medico.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            wsCredentials.wsCodiceMMG = textBox1.Text;
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
