namespace Quick_Dislipidemie_2.QuadeMex {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.clinicaudit.example/")]
    public partial class RisultatiDislipidemieAuditColesterolo {
        
        private int numeroPazientiColesteroloLDLField;
        
        private int numeroPazientiColesteroloLDLMag160Field;
        
        private int numeroPazientiColesteroloLDLTra130e160Field;
        
        private int numeroPazientiColesteroloLDLTra100e129Field;
        
        private int numeroPazientiColesteroloLDLTra70e99Field;
        
        private int numeroPazientiColesteroloLDLMin70Field;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoField;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoMag160Field;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoTra130e160Field;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoTra100e130Field;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoTra70e100Field;
        
        private int numeroPazientiColesteroloLDLPreTrattamentoMin70Field;
        
        private int numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100Field;
        
        private int numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100Field;
        
        private int numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70Field;
        
        private int numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDL {
            get {
                return this.numeroPazientiColesteroloLDLField;
            }
            set {
                this.numeroPazientiColesteroloLDLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLMag160 {
            get {
                return this.numeroPazientiColesteroloLDLMag160Field;
            }
            set {
                this.numeroPazientiColesteroloLDLMag160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLTra130e160 {
            get {
                return this.numeroPazientiColesteroloLDLTra130e160Field;
            }
            set {
                this.numeroPazientiColesteroloLDLTra130e160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLTra100e129 {
            get {
                return this.numeroPazientiColesteroloLDLTra100e129Field;
            }
            set {
                this.numeroPazientiColesteroloLDLTra100e129Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLTra70e99 {
            get {
                return this.numeroPazientiColesteroloLDLTra70e99Field;
            }
            set {
                this.numeroPazientiColesteroloLDLTra70e99Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLMin70 {
            get {
                return this.numeroPazientiColesteroloLDLMin70Field;
            }
            set {
                this.numeroPazientiColesteroloLDLMin70Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamento {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoField;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamentoMag160 {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoMag160Field;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoMag160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamentoTra130e160 {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoTra130e160Field;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoTra130e160Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamentoTra100e130 {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoTra100e130Field;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoTra100e130Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamentoTra70e100 {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoTra70e100Field;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoTra70e100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDLPreTrattamentoMin70 {
            get {
                return this.numeroPazientiColesteroloLDLPreTrattamentoMin70Field;
            }
            set {
                this.numeroPazientiColesteroloLDLPreTrattamentoMin70Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100 {
            get {
                return this.numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100Field;
            }
            set {
                this.numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMag100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100 {
            get {
                return this.numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100Field;
            }
            set {
                this.numeroPazientiLivelloRCVPreTrattamentoAltoCLDLMin100Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70 {
            get {
                return this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70Field;
            }
            set {
                this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMag70Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70 {
            get {
                return this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70Field;
            }
            set {
                this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70Field = value;
            }
        }
    }
}
