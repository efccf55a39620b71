namespace Quick_Dislipidemie_2.QuadeMex
{

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RisultatiDiabeteAuditFollowUp
    {

        private string numeroPazientiAlmeno3RegistrazioniEmoglobinaGlicataUltimoAnnoField;

        private string numeroPazientiAlmeno1RegistrazioneBMIUltimoAnnoField;

        private string numeroPazientiAlmeno1RegistrazioneCirconferenzaAddomeField;

        private string numeroPazientiFumatoriField;

        private string numeroPazientiPromozioneAutomonitoraggioField;

        private string numeroPazientiPromozioneAttivitaFisicaField;

        private string numeroPazientiPromozioneDisassuefazioneFumoField;

        private string numeroPazientiCorrettaAssunzioneAlcoolField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno3RegistrazioniEmoglobinaGlicataUltimoAnno
        {
            get
            {
                return this.numeroPazientiAlmeno3RegistrazioniEmoglobinaGlicataUltimoAnnoField;
            }
            set
            {
                this.numeroPazientiAlmeno3RegistrazioniEmoglobinaGlicataUltimoAnnoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneBMIUltimoAnno
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneBMIUltimoAnnoField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneBMIUltimoAnnoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneCirconferenzaAddome
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneCirconferenzaAddomeField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneCirconferenzaAddomeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiFumatori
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
        public string NumeroPazientiPromozioneAutomonitoraggio
        {
            get
            {
                return this.numeroPazientiPromozioneAutomonitoraggioField;
            }
            set
            {
                this.numeroPazientiPromozioneAutomonitoraggioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneAttivitaFisica
        {
            get
            {
                return this.numeroPazientiPromozioneAttivitaFisicaField;
            }
            set
            {
                this.numeroPazientiPromozioneAttivitaFisicaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneDisassuefazioneFumo
        {
            get
            {
                return this.numeroPazientiPromozioneDisassuefazioneFumoField;
            }
            set
            {
                this.numeroPazientiPromozioneDisassuefazioneFumoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiCorrettaAssunzioneAlcool
        {
            get
            {
                return this.numeroPazientiCorrettaAssunzioneAlcoolField;
            }
            set
            {
                this.numeroPazientiCorrettaAssunzioneAlcoolField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RisultatiDiabeteAuditRegistrazioniAnno
    {

        private string numeroPazientiAlmeno1RegistrazioneCreatininemiaField;

        private string numeroPazientiAlmeno1RegistrazioneCreatinaClearanceCockroftField;

        private string numeroPazientiAlmeno1RegistrazioneMicroalbuminuriaField;

        private string numeroPazientiAlmeno1RegistrazioneRetinopatiaDiabeticaField;

        private string numeroPazientiAlmeno1RegistrazioneWinsorField;

        private string numeroPazientiAlmeno1RegistrazioneNeuropatiaDiabeticaField;

        private string numeroPazientiAlmeno1RegistrazioneEcocardiografiaUltimi3AnniField;

        private string numeroPazientiAlmeno1RegistrazioneECGField;

        private string numeroPazientiAlmeno1RegistrazioneEOPiedeDiabeticoField;

        private string numeroPazientiAlmeno1RegistrazionePASField;

        private string numeroPazientiAlmeno1RegistrazionePADField;

        private string numeroPazientiAlmeno1RegistrazioneColesteroloTotaleField;

        private string numeroPazientiAlmeno1RegistrazioneColesteroloHDLField;

        private string numeroPazientiAlmeno1RegistrazioneTrigliceridemiaField;

        private string numeroPazientiAlmeno1RegistrazioneColesteroloLDLField;

        private string numeroPazientiAlmeno1RegistrazioneUricemiaField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneCreatininemia
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneCreatininemiaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneCreatininemiaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneCreatinaClearanceCockroft
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneCreatinaClearanceCockroftField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneCreatinaClearanceCockroftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneMicroalbuminuria
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneMicroalbuminuriaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneMicroalbuminuriaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneRetinopatiaDiabetica
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneRetinopatiaDiabeticaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneRetinopatiaDiabeticaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneWinsor
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneWinsorField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneWinsorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneNeuropatiaDiabetica
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneNeuropatiaDiabeticaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneNeuropatiaDiabeticaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEcocardiografiaUltimi3Anni
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneEcocardiografiaUltimi3AnniField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneEcocardiografiaUltimi3AnniField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneECG
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneECGField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneECGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEOPiedeDiabetico
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneEOPiedeDiabeticoField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneEOPiedeDiabeticoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazionePAS
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazionePASField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazionePASField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazionePAD
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazionePADField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazionePADField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneColesteroloTotale
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneColesteroloTotaleField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneColesteroloTotaleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneColesteroloHDL
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneColesteroloHDLField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneColesteroloHDLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneTrigliceridemia
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneTrigliceridemiaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneTrigliceridemiaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneColesteroloLDL
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneColesteroloLDLField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneColesteroloLDLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneUricemia
        {
            get
            {
                return this.numeroPazientiAlmeno1RegistrazioneUricemiaField;
            }
            set
            {
                this.numeroPazientiAlmeno1RegistrazioneUricemiaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RisultatiDiabeteAuditBMI
    {

        private string numeroPazientiBMIMin25Field;

        private string numeroPazientiBMITra25e27Field;

        private string numeroPazientiBMITra27e30Field;

        private string numeroPazientiBMIMag30Field;

        private string numeroPazientiMaschiCirconferenzaAddomeMin90Field;

        private string numeroPazientiMaschiCirconferenzaAddomeTra90e102Field;

        private string numeroPazientiMaschiCirconferenzaAddomeMag102Field;

        private string numeroPazientiFemmineCirconferenzaAddomeMin80Field;

        private string numeroPazientiFemmineCirconferenzaAddomeTra80e88Field;

        private string numeroPazientiFemmineCirconferenzaAddomeMag88Field;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiBMIMin25
        {
            get
            {
                return this.numeroPazientiBMIMin25Field;
            }
            set
            {
                this.numeroPazientiBMIMin25Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiBMITra25e27
        {
            get
            {
                return this.numeroPazientiBMITra25e27Field;
            }
            set
            {
                this.numeroPazientiBMITra25e27Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiBMITra27e30
        {
            get
            {
                return this.numeroPazientiBMITra27e30Field;
            }
            set
            {
                this.numeroPazientiBMITra27e30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiBMIMag30
        {
            get
            {
                return this.numeroPazientiBMIMag30Field;
            }
            set
            {
                this.numeroPazientiBMIMag30Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiMaschiCirconferenzaAddomeMin90
        {
            get
            {
                return this.numeroPazientiMaschiCirconferenzaAddomeMin90Field;
            }
            set
            {
                this.numeroPazientiMaschiCirconferenzaAddomeMin90Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiMaschiCirconferenzaAddomeTra90e102
        {
            get
            {
                return this.numeroPazientiMaschiCirconferenzaAddomeTra90e102Field;
            }
            set
            {
                this.numeroPazientiMaschiCirconferenzaAddomeTra90e102Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiMaschiCirconferenzaAddomeMag102
        {
            get
            {
                return this.numeroPazientiMaschiCirconferenzaAddomeMag102Field;
            }
            set
            {
                this.numeroPazientiMaschiCirconferenzaAddomeMag102Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiFemmineCirconferenzaAddomeMin80
        {
            get
            {
                return this.numeroPazientiFemmineCirconferenzaAddomeMin80Field;
            }
            set
            {
                this.numeroPazientiFemmineCirconferenzaAddomeMin80Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiFemmineCirconferenzaAddomeTra80e88
        {
            get
            {
                return this.numeroPazientiFemmineCirconferenzaAddomeTra80e88Field;
            }
            set
            {
                this.numeroPazientiFemmineCirconferenzaAddomeTra80e88Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiFemmineCirconferenzaAddomeMag88
        {
            get
            {
                return this.numeroPazientiFemmineCirconferenzaAddomeMag88Field;
            }
            set
            {
                this.numeroPazientiFemmineCirconferenzaAddomeMag88Field = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RisultatiDiabeteAuditFRPrimari
    {

        private string numeroPazientiHbA1cMin65Field;

        private string numeroPazientiHbA1cTra65e7Field;

        private string numeroPazientiHbA1cTra7e75Field;

        private string numeroPazientiHbA1cTra75e8Field;

        private string numeroPazientiHbA1cTra8e9Field;

        private string numeroPazientiHbA1cMag9Field;

        private string numeroPazientiPASMag130PADMin80Field;

        private string numeroPazientiPASMin130Field;

        private string numeroPazientiPASTra131e140Field;

        private string numeroPazientiPASTra141e150Field;

        private string numeroPazientiPASTra151e160Field;

        private string numeroPazientiPASMag160Field;

        private string numeroPazientiColesteroloLDLMag160Field;

        private string numeroPazientiColesteroloLDLTra130e160Field;

        private string numeroPazientiColesteroloLDLTra100e129Field;

        private string numeroPazientiColesteroloLDLTra70e99Field;

        private string numeroPazientiColesteroloLDLMin70Field;

        private string numeroPazientiDiabeteFumatoriField;

        private string numeroPazientiDiabeteNonFumatoriField;

        [System.Xml.Serialization.XmlElementAttribute("NumeroPazientiHbA1cMin6.5", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMin65
        {
            get
            {
                return this.numeroPazientiHbA1cMin65Field;
            }
            set
            {
                this.numeroPazientiHbA1cMin65Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NumeroPazientiHbA1cTra6.5e7", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cTra65e7
        {
            get
            {
                return this.numeroPazientiHbA1cTra65e7Field;
            }
            set
            {
                this.numeroPazientiHbA1cTra65e7Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NumeroPazientiHbA1cTra7e7.5", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cTra7e75
        {
            get
            {
                return this.numeroPazientiHbA1cTra7e75Field;
            }
            set
            {
                this.numeroPazientiHbA1cTra7e75Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NumeroPazientiHbA1cTra7.5e8", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cTra75e8
        {
            get
            {
                return this.numeroPazientiHbA1cTra75e8Field;
            }
            set
            {
                this.numeroPazientiHbA1cTra75e8Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cTra8e9
        {
            get
            {
                return this.numeroPazientiHbA1cTra8e9Field;
            }
            set
            {
                this.numeroPazientiHbA1cTra8e9Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag9
        {
            get
            {
                return this.numeroPazientiHbA1cMag9Field;
            }
            set
            {
                this.numeroPazientiHbA1cMag9Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASMag130PADMin80
        {
            get
            {
                return this.numeroPazientiPASMag130PADMin80Field;
            }
            set
            {
                this.numeroPazientiPASMag130PADMin80Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASMin130
        {
            get
            {
                return this.numeroPazientiPASMin130Field;
            }
            set
            {
                this.numeroPazientiPASMin130Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASTra131e140
        {
            get
            {
                return this.numeroPazientiPASTra131e140Field;
            }
            set
            {
                this.numeroPazientiPASTra131e140Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASTra141e150
        {
            get
            {
                return this.numeroPazientiPASTra141e150Field;
            }
            set
            {
                this.numeroPazientiPASTra141e150Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASTra151e160
        {
            get
            {
                return this.numeroPazientiPASTra151e160Field;
            }
            set
            {
                this.numeroPazientiPASTra151e160Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPASMag160
        {
            get
            {
                return this.numeroPazientiPASMag160Field;
            }
            set
            {
                this.numeroPazientiPASMag160Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiColesteroloLDLMag160
        {
            get
            {
                return this.numeroPazientiColesteroloLDLMag160Field;
            }
            set
            {
                this.numeroPazientiColesteroloLDLMag160Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiColesteroloLDLTra130e160
        {
            get
            {
                return this.numeroPazientiColesteroloLDLTra130e160Field;
            }
            set
            {
                this.numeroPazientiColesteroloLDLTra130e160Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiColesteroloLDLTra100e129
        {
            get
            {
                return this.numeroPazientiColesteroloLDLTra100e129Field;
            }
            set
            {
                this.numeroPazientiColesteroloLDLTra100e129Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiColesteroloLDLTra70e99
        {
            get
            {
                return this.numeroPazientiColesteroloLDLTra70e99Field;
            }
            set
            {
                this.numeroPazientiColesteroloLDLTra70e99Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiColesteroloLDLMin70
        {
            get
            {
                return this.numeroPazientiColesteroloLDLMin70Field;
            }
            set
            {
                this.numeroPazientiColesteroloLDLMin70Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiDiabeteFumatori
        {
            get
            {
                return this.numeroPazientiDiabeteFumatoriField;
            }
            set
            {
                this.numeroPazientiDiabeteFumatoriField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiDiabeteNonFumatori
        {
            get
            {
                return this.numeroPazientiDiabeteNonFumatoriField;
            }
            set
            {
                this.numeroPazientiDiabeteNonFumatoriField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.belrario.com/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RisultatiDiabeteAuditFRMultipli
    {

        private string numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100FumoSiField;

        private string numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100Field;

        private string numeroPazientiHbA1cMag7PASMag130FumoSiField;

        private string numeroPazientiHbA1cMag7ColesteroloLDLMag100FumoSiField;

        private string numeroPazientiHbA1cMag7ColesteroloLDLMag100Field;

        private string numeroPazientiHbA1cMag7PASMag130Field;

        private string numeroPazientiHbA1cMag7FumoSiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100FumoSi
        {
            get
            {
                return this.numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100FumoSiField;
            }
            set
            {
                this.numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100FumoSiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100
        {
            get
            {
                return this.numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100Field;
            }
            set
            {
                this.numeroPazientiHbA1cMag7PASMag130ColesteroloLDLMag100Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7PASMag130FumoSi
        {
            get
            {
                return this.numeroPazientiHbA1cMag7PASMag130FumoSiField;
            }
            set
            {
                this.numeroPazientiHbA1cMag7PASMag130FumoSiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7ColesteroloLDLMag100FumoSi
        {
            get
            {
                return this.numeroPazientiHbA1cMag7ColesteroloLDLMag100FumoSiField;
            }
            set
            {
                this.numeroPazientiHbA1cMag7ColesteroloLDLMag100FumoSiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7ColesteroloLDLMag100
        {
            get
            {
                return this.numeroPazientiHbA1cMag7ColesteroloLDLMag100Field;
            }
            set
            {
                this.numeroPazientiHbA1cMag7ColesteroloLDLMag100Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7PASMag130
        {
            get
            {
                return this.numeroPazientiHbA1cMag7PASMag130Field;
            }
            set
            {
                this.numeroPazientiHbA1cMag7PASMag130Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiHbA1cMag7FumoSi
        {
            get
            {
                return this.numeroPazientiHbA1cMag7FumoSiField;
            }
            set
            {
                this.numeroPazientiHbA1cMag7FumoSiField = value;
            }
        }
    }
}
