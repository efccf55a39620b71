using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per CodiceRegionale.xaml: il codice della regione ove il medico
    /// esercita, in App.CodiceRegionaleMedico e memorizzato in Settings.RegionalCode.
    /// </summary>
    public partial class CodiceRegionale : Window
    {
        public CodiceRegionale()
        {
            InitializeComponent();
            textBox1.Focus();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (textBox1.Text == string.Empty)
            {
                MessageBox.Show("Inserire il codice regionale.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            App.CodiceRegionaleMedico = textBox1.Text;
            Properties.Settings.Default.RegionalCode = textBox1.Text;
            Properties.Settings.Default.Save();
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
