using System.Windows.Controls;
namespace Quick_Dislipidemie_2 {
    using System.Data.SQLite;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Linq;
    
    
    public partial class ElencoPazienti : Window {
        
        // Cartella Pazienti.
        private string cartellaPazienti;
        
        // Database content
        private XDocument elencoPazienti;
        bool cambiamento;
        private string codicefiscale;

        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.ContextMenu = ((System.Windows.Controls.ContextMenu)(target));
                return;
            case 2:
                this.labelNomePaziente = ((System.Windows.Controls.Label)(target));
                return;
            case 3:
                this.dataGridPazienti = ((System.Windows.Controls.DataGrid)(target));
                return;
            case 4:
                this.menuItemProseguiEsame = ((System.Windows.Controls.MenuItem)(target));
                return;
            case 5:
                this.menuItemFollowUp = ((System.Windows.Controls.MenuItem)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
