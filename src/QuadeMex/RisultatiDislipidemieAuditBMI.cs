namespace Quick_Dislipidemie_2.QuadeMex {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.clinicaudit.example/")]
    public partial class RisultatiDislipidemieAuditBMI {
        
        private int numeroPazientiBMIField;
        
        private int numeroPazientiBMIMag30Field;
        
        private int numeroPazientiBMITra27e30Field;
        
        private int numeroPazientiBMITra25e27Field;
        
        private int numeroPazientiBMIMin25Field;
        
        private int numeroPazientiMaschiCirconferenzaAddomeMag102Field;
        
        private int numeroPazientiFemmineCirconferenzaAddomeMag88Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMI {
            get {
                return this.numeroPazientiBMIField;
            }
            set {
                this.numeroPazientiBMIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMIMag30 {
            get {
                return this.numeroPazientiBMIMag30Field;
            }
            set {
                this.numeroPazientiBMIMag30Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMITra27e30 {
            get {
                return this.numeroPazientiBMITra27e30Field;
            }
            set {
                this.numeroPazientiBMITra27e30Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMITra25e27 {
            get {
                return this.numeroPazientiBMITra25e27Field;
            }
            set {
                this.numeroPazientiBMITra25e27Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMIMin25 {
            get {
                return this.numeroPazientiBMIMin25Field;
            }
            set {
                this.numeroPazientiBMIMin25Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiMaschiCirconferenzaAddomeMag102 {
            get {
                return this.numeroPazientiMaschiCirconferenzaAddomeMag102Field;
            }
            set {
                this.numeroPazientiMaschiCirconferenzaAddomeMag102Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiFemmineCirconferenzaAddomeMag88 {
            get {
                return this.numeroPazientiFemmineCirconferenzaAddomeMag88Field;
            }
            set {
                this.numeroPazientiFemmineCirconferenzaAddomeMag88Field = value;
            }
        }
    }
}
