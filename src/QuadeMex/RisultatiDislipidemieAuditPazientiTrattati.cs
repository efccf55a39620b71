namespace Quick_Dislipidemie_2.QuadeMex {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.clinicaudit.example/")]
    public partial class RisultatiDislipidemieAuditPazientiTrattati {
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiField;
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160Field;
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160Field;
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130Field;
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100Field;
        
        private int numeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70Field;
        
        private int numeroPazientiTrattatiAntipertensiviField;
        
        private int numeroPazientiTrattatiAntipertensiviPASTra130e140Field;
        
        private int numeroPazientitrattatiAntipertensiviPASMin130Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzanti {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiField;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160 {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160Field;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLMag160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160 {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160Field;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra130e160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130 {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130Field;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra100e130Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100 {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100Field;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLTra70e100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70 {
            get {
                return this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70Field;
            }
            set {
                this.numeroPazientiTrattatiIpocolesterolemizzantiCLDLMin70Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiAntipertensivi {
            get {
                return this.numeroPazientiTrattatiAntipertensiviField;
            }
            set {
                this.numeroPazientiTrattatiAntipertensiviField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrattatiAntipertensiviPASTra130e140 {
            get {
                return this.numeroPazientiTrattatiAntipertensiviPASTra130e140Field;
            }
            set {
                this.numeroPazientiTrattatiAntipertensiviPASTra130e140Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientitrattatiAntipertensiviPASMin130 {
            get {
                return this.numeroPazientitrattatiAntipertensiviPASMin130Field;
            }
            set {
                this.numeroPazientitrattatiAntipertensiviPASMin130Field = value;
            }
        }
    }
}
