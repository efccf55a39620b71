namespace Quick_Dislipidemie_2.QuadeMex_Singola {
    using System.Xml.Serialization;
    
    // 
    // Il codice sorgente è stato generato automaticamente da Microsoft.VSDesigner, versione 2.0.50727.3074.
    // 
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.quademex.it")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MessaggioSchedaSingolaBody {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("schedaDislipidemie", typeof(SchedaDislipidemie))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
