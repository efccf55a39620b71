using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Credentials.xaml: utente e password del servizio Quick, letti
    /// da wsCredentials dopo la chiusura.
    /// </summary>
    public partial class Credentials : Window
    {
        public Credentials()
        {
            InitializeComponent();
            textBox1.Focus();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (textBox1.Text == string.Empty || passwordBox1.Password == string.Empty)
            {
                MessageBox.Show("Inserire utente e password.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            wsCredentials.wsUsername = textBox1.Text;
            wsCredentials.wsPassword = passwordBox1.Password;
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
