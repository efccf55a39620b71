namespace Quick_Dislipidemie_2
{
    // The other half of ElencoPazienti.xaml.cs, whose XAML is missing and which nothing opens: the
    // connector's declaration and the fields its Connect assigns. With no XAML to load,
    // InitializeComponent only marks the content as loaded.
    public partial class ElencoPazienti : System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.Label labelNomePaziente;
        internal System.Windows.Controls.DataGrid dataGridPazienti;
        internal System.Windows.Controls.MenuItem menuItemProseguiEsame;
        internal System.Windows.Controls.MenuItem menuItemFollowUp;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            _contentLoaded = true;
        }
    }
}
