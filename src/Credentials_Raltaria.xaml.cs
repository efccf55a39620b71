/*
 * Dialog that asks for a user name and a doctor code and checks the pair with UtentiRaltaria. Only
 * when the check passes does it write both into wsCredentials and end with DialogResult true;
 * cancelling ends with false and writes nothing.
 */
using System.Windows;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Credentials_Raltaria.xaml: utente e codice medico per il
    /// servizio Raltaria, accettati solo se la coppia è in UtentiRaltaria.
    /// </summary>
    public partial class Credentials_Raltaria : Window
    {
        public Credentials_Raltaria()
        {
            InitializeComponent();
            textBox1.Focus();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Either box empty stops here before any lookup; text made only of spaces counts as
            // filled.
            if (textBox1.Text == string.Empty || textBox2.Text == string.Empty)
            {
                MessageBox.Show("Inserire utente e codice medico.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (!new UtentiRaltaria().Contiene(textBox1.Text, textBox2.Text))
            {
                MessageBox.Show("Utente o codice medico non validi.", "Attenzione", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // Written only after both checks pass, so a rejected attempt leaves wsCredentials as
            // it was.
            wsCredentials.wsUsername = textBox1.Text;
            wsCredentials.wsCodiceMMG = textBox2.Text;
            DialogResult = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
