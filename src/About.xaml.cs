using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace Quick_Dislipidemie_2 {
    /// <summary>
    /// Logica di interazione per About.xaml
    /// </summary>
    public partial class About : Window {
        public About() {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            // InitializeComponent must run before the label assignments below, because it creates
            // the named label fields they write to.
            InitializeComponent();

            this.labelTitolo.Content = "Quick Dislipidemie 2";
            this.labelVersione.Content = version.ToString();
            this.labelManufacturer.Content = "belraRio s.r.l.";
            this.labelLicense.Content = "Prodotto concesso in licenza a:";
            this.labelUsername.Content = Properties.Settings.Default.CompleteName;
            this.labelRightsReserved.Content = "Tutti i diritti riservati";
            this.labelCopyright.Content = "Copyright 2000-" + DateTime.Now.Year.ToString() + " - belraRio s.r.l.";
            this.labelDescrizione1.Content = "Realizzato con il contributo scientifico della";
            this.labelDescrizione2.Content = "S.I.M.G.";
        }

        private void Hyperlink_Click( Object sender, RoutedEventArgs e ) {
            Process.Start( "http://www.belrario.com" );
        }
    }
}
