namespace Quick_Dislipidemie_2.QuadeMex
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    public partial class RisultatiDislipidemieAuditPatologieNota13
    {

        private int numeroPazientiDiabeteField;

        private int numeroPazientiPregressoInfartoField;

        private int numeroPazientiDiabetePregressoInfartoField;

        private int numeroPazientiCoronopatiaIctusArteriopatiaField;

        private int numeroPazientiDislipidemiaFamiliareField;

        private int numeroPazientiIperlipidemiaFarmaciField;

        private int numeroPazientiIperlipidemiaIRCField;

        private int numeroPazientiPrecedentiEventiCardiovascolariField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiDiabete
        {
            get
            {
                return this.numeroPazientiDiabeteField;
            }
            set
            {
                this.numeroPazientiDiabeteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiPregressoInfarto
        {
            get
            {
                return this.numeroPazientiPregressoInfartoField;
            }
            set
            {
                this.numeroPazientiPregressoInfartoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiDiabetePregressoInfarto
        {
            get
            {
                return this.numeroPazientiDiabetePregressoInfartoField;
            }
            set
            {
                this.numeroPazientiDiabetePregressoInfartoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiCoronopatiaIctusArteriopatia
        {
            get
            {
                return this.numeroPazientiCoronopatiaIctusArteriopatiaField;
            }
            set
            {
                this.numeroPazientiCoronopatiaIctusArteriopatiaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiDislipidemiaFamiliare
        {
            get
            {
                return this.numeroPazientiDislipidemiaFamiliareField;
            }
            set
            {
                this.numeroPazientiDislipidemiaFamiliareField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiIperlipidemiaFarmaci
        {
            get
            {
                return this.numeroPazientiIperlipidemiaFarmaciField;
            }
            set
            {
                this.numeroPazientiIperlipidemiaFarmaciField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiIperlipidemiaIRC
        {
            get
            {
                return this.numeroPazientiIperlipidemiaIRCField;
            }
            set
            {
                this.numeroPazientiIperlipidemiaIRCField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiPrecedentiEventiCardiovascolari
        {
            get
            {
                return this.numeroPazientiPrecedentiEventiCardiovascolariField;
            }
            set
            {
                this.numeroPazientiPrecedentiEventiCardiovascolariField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    public partial class RisultatiDislipidemieAuditFumo
    {

        private int numeroPazientiFumatoriField;

        private int numeroPazientiFumatoriMaschiField;

        private int numeroPazientiFumatoriFemmineField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiFumatori
        {
            get
            {
                return this.numeroPazientiFumatoriField;
            }
            set
            {
                this.numeroPazientiFumatoriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiFumatoriMaschi
        {
            get
            {
                return this.numeroPazientiFumatoriMaschiField;
            }
            set
            {
                this.numeroPazientiFumatoriMaschiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiFumatoriFemmine
        {
            get
            {
                return this.numeroPazientiFumatoriFemmineField;
            }
            set
            {
                this.numeroPazientiFumatoriFemmineField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    public partial class RisultatiDislipidemieAuditRegistrazioniAnno
    {

        private int numeroPazientiPASField;

        private int numeroPazientiPADField;

        private int NumeroPazientiPASMin140PADMin90Field;

        private int numeroPazientiBMIField;

        private int numeroPazientiColesteroloTotaleField;

        private int numeroPazientiColesteroloHDLField;

        private int numeroPazientiTrigliceridemiaField;

        private int numeroPazientiColesteroloLDLField;

        private int numeroPazientiLivelloCLDLPreTrattamentoField;

        private int numeroPazientiCirconferenzaAddomeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiPAS
        {
            get
            {
                return this.numeroPazientiPASField;
            }
            set
            {
                this.numeroPazientiPASField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiPAD
        {
            get
            {
                return this.numeroPazientiPADField;
            }
            set
            {
                this.numeroPazientiPADField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiPASMin140PADMin90
        {
            get
            {
                return this.NumeroPazientiPASMin140PADMin90Field;
            }
            set
            {
                this.NumeroPazientiPASMin140PADMin90Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiBMI
        {
            get
            {
                return this.numeroPazientiBMIField;
            }
            set
            {
                this.numeroPazientiBMIField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloTotale
        {
            get
            {
                return this.numeroPazientiColesteroloTotaleField;
            }
            set
            {
                this.numeroPazientiColesteroloTotaleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloHDL
        {
            get
            {
                return this.numeroPazientiColesteroloHDLField;
            }
            set
            {
                this.numeroPazientiColesteroloHDLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiTrigliceridemia
        {
            get
            {
                return this.numeroPazientiTrigliceridemiaField;
            }
            set
            {
                this.numeroPazientiTrigliceridemiaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiColesteroloLDL
        {
            get
            {
                return this.numeroPazientiColesteroloLDLField;
            }
            set
            {
                this.numeroPazientiColesteroloLDLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloCLDLPreTrattamento
        {
            get
            {
                return this.numeroPazientiLivelloCLDLPreTrattamentoField;
            }
            set
            {
                this.numeroPazientiLivelloCLDLPreTrattamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiCirconferenzaAddome
        {
            get
            {
                return this.numeroPazientiCirconferenzaAddomeField;
            }
            set
            {
                this.numeroPazientiCirconferenzaAddomeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    public partial class RisultatiDislipidemieAuditRischioCV
    {

        private int numeroPazientiRegistrazioneRCVISSField;

        private int numeroPazientiCalcoloRCVCartaISSField;

        private int numeroPazientiCalcoloRCVIndividualeISSField;

        private int numeroPazientiRegistrazioneLivelloRCVISSPreTrattamentoField;

        private int numeroPazientiRCVCartaISSMin5Field;

        private int numeroPazientiRCVCartaISSTra5e20Field;

        private int numeroPazientiRCVCartaISSTra20e30Field;

        private int numeroPazientiRCVCartaISSMag30Field;

        private int numeroPazientiRCVIndividualeISSMin3Field;

        private int numeroPazientiRCVIndividualeISSTra3e20Field;

        private int numeroPazientiRCVIndividualeISSTra20e30Field;

        private int numeroPazientiRCVIndividualeISSMag30Field;

        private int numeroPazientiLivelloRCVPreTrattamentoAltoField;

        private int numeroPazientiLivelloRCVPreTrattamentoMoltoAltoField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRegistrazioneRCVISS
        {
            get
            {
                return this.numeroPazientiRegistrazioneRCVISSField;
            }
            set
            {
                this.numeroPazientiRegistrazioneRCVISSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiCalcoloRCVCartaISS
        {
            get
            {
                return this.numeroPazientiCalcoloRCVCartaISSField;
            }
            set
            {
                this.numeroPazientiCalcoloRCVCartaISSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiCalcoloRCVIndividualeISS
        {
            get
            {
                return this.numeroPazientiCalcoloRCVIndividualeISSField;
            }
            set
            {
                this.numeroPazientiCalcoloRCVIndividualeISSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento
        {
            get
            {
                return this.numeroPazientiRegistrazioneLivelloRCVISSPreTrattamentoField;
            }
            set
            {
                this.numeroPazientiRegistrazioneLivelloRCVISSPreTrattamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVCartaISSMin5
        {
            get
            {
                return this.numeroPazientiRCVCartaISSMin5Field;
            }
            set
            {
                this.numeroPazientiRCVCartaISSMin5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVCartaISSTra5e20
        {
            get
            {
                return this.numeroPazientiRCVCartaISSTra5e20Field;
            }
            set
            {
                this.numeroPazientiRCVCartaISSTra5e20Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVCartaISSTra20e30
        {
            get
            {
                return this.numeroPazientiRCVCartaISSTra20e30Field;
            }
            set
            {
                this.numeroPazientiRCVCartaISSTra20e30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVCartaISSMag30
        {
            get
            {
                return this.numeroPazientiRCVCartaISSMag30Field;
            }
            set
            {
                this.numeroPazientiRCVCartaISSMag30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndividualeISSMin3
        {
            get
            {
                return this.numeroPazientiRCVIndividualeISSMin3Field;
            }
            set
            {
                this.numeroPazientiRCVIndividualeISSMin3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndividualeISSTra3e20
        {
            get
            {
                return this.numeroPazientiRCVIndividualeISSTra3e20Field;
            }
            set
            {
                this.numeroPazientiRCVIndividualeISSTra3e20Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndividualeISSTra20e30
        {
            get
            {
                return this.numeroPazientiRCVIndividualeISSTra20e30Field;
            }
            set
            {
                this.numeroPazientiRCVIndividualeISSTra20e30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndividualeISSMag30
        {
            get
            {
                return this.numeroPazientiRCVIndividualeISSMag30Field;
            }
            set
            {
                this.numeroPazientiRCVIndividualeISSMag30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoAlto
        {
            get
            {
                return this.numeroPazientiLivelloRCVPreTrattamentoAltoField;
            }
            set
            {
                this.numeroPazientiLivelloRCVPreTrattamentoAltoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto
        {
            get
            {
                return this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoField;
            }
            set
            {
                this.numeroPazientiLivelloRCVPreTrattamentoMoltoAltoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    public partial class RisultatiDislipidemieAuditFRMultipli
    {

        private int numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140Field;

        private int numeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140Field;

        private int numeroPazientiRCVIndISSMag20FumoDiabetePASMag140Field;

        private int numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100Field;

        private int numeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140Field;

        private int numeroPazientiRCVIndISSMag20FumoPASMag140Field;

        private int numeroPazientiRCVIndISSMag20FumoCLDLMag100Field;

        private int numeroPazientiRCVIndISSMag20DiabeteCLDLMag100Field;

        private int numeroPazientiRCVIndISSMag20DiabetePASMag140Field;

        private int numeroPazientiRCVIndISSMag20CLDLMag100PASMag140Field;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoDiabetePASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoDiabetePASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoPASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoPASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoPASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20FumoCLDLMag100
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20FumoCLDLMag100Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20FumoCLDLMag100Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20DiabeteCLDLMag100Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20DiabeteCLDLMag100Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20DiabetePASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20DiabetePASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20DiabetePASMag140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140
        {
            get
            {
                return this.numeroPazientiRCVIndISSMag20CLDLMag100PASMag140Field;
            }
            set
            {
                this.numeroPazientiRCVIndISSMag20CLDLMag100PASMag140Field = value;
            }
        }
    }
}
