namespace Quick_Dislipidemie_2.QuadeMex_Test {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.auditservice.example/")]
    public class RisultatiBPCOAuditRegistrazioniAnno {
        
        private string numeroPazientiAlmeno1RegistrazioneTosseIntermittenteField;
        
        private string numeroPazientiAlmeno1RegistrazioneTossePersistenteField;
        
        private string numeroPazientiAlmeno1RegistrazioneEspettorazioneIntermittenteField;
        
        private string numeroPazientiAlmeno1RegistrazioneEspettorazionePersistenteField;
        
        private string numeroPazientiAlmeno1RegistrazioneDispnea1ScalaMRCField;
        
        private string numeroPazientiAlmeno1RegistrazioneDispnea2ScalaMRCField;
        
        private string numeroPazientiAlmeno1RegistrazioneDispnea3ScalaMRCField;
        
        private string numeroPazientiAlmeno1RegistrazioneDispnea4ScalaMRCField;
        
        private string numeroPazientiAlmeno1RegistrazioneDispnea5ScalaMRCField;
        
        private string numeroPazientiAlmeno1RegistrazioneRiacutizzazioneNOATBSteroideOsField;
        
        private string numeroPazientiAlmeno1RegistrazioneRiacutizzazioneSIATBSteroideOsField;
        
        private string numeroPazientiAlmeno1RegistrazioneFamiliaritaBPCOField;
        
        private string numeroPazientiPromozioneDisassuefazioneFumoElargitoField;
        
        private string numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField;
        
        private string numeroPazienti1RegistrazioneSaO2UltimoAnnoField;
        
        private string numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaField;
        
        private string numeroPazienti1RiacutizzazioneAnnoField;
        
        private string numeroPazienti2RiacutizzazioniAnnoField;
        
        private string numeroPazienti3RiacutizzazioniAnnoField;
        
        private string numeroPazientiMag3RiacutizzazioniAnnoField;
        
        private string numeroPazientiAlmeno1RegistrazioneVaccinazioneAntiinfluenzaleField;
        
        private string numeroPazientiAlmeno1RegistrazioneVaccinazioneAntipneumococcoField;
        
        private string numeroPazienti1CicloSteroidiAnnoField;
        
        private string numeroPazienti2CicliSteroidiAnnoField;
        
        private string numeroPazienti3CicliSteroidiAnnoField;
        
        private string numeroPazientiCicliSteroidiAnnoMag3Field;
        
        private string numeroPazienti1RicoveroAnnoField;
        
        private string numeroPazienti2RicoveriAnnoField;
        
        private string numeroPazienti3RicoveriAnnoField;
        
        private string numeroPazientiRicoveriAnnoMag3Field;
        
        private string numeroPazienti1AccessoPSAnnoField;
        
        private string numeroPazienti2AccessiPSAnnoField;
        
        private string numeroPazienti3AccessiPSAnnoField;
        
        private string numeroPazientiAccessiPSAnnoMag3Field;
        
        private string numeroPazienti1VisitaPneumologicaAnnoField;
        
        private string numeroPazienti2VisitePneumologicheAnnoField;
        
        private string numeroPazienti3VisitePneumologicheAnnoField;
        
        private string numeroPazientiVisitePneumologicheAnnoMag3Field;
        
        private string numeroPazienti1CicloRiabilitazioneRespiratoriaAnnoField;
        
        private string numeroPazienti2CicliRiabilitazioneRespiratoriaAnnoField;
        
        private string numeroPazienti3CicliRiabilitazioneRespiratoriaAnnoField;
        
        private string numeroPazientiCicliRiabilitazioneRespiratoriaAnnoMag3Field;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneTosseIntermittente {
            get { return this.numeroPazientiAlmeno1RegistrazioneTosseIntermittenteField; }
            set { this.numeroPazientiAlmeno1RegistrazioneTosseIntermittenteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneTossePersistente {
            get { return this.numeroPazientiAlmeno1RegistrazioneTossePersistenteField; }
            set { this.numeroPazientiAlmeno1RegistrazioneTossePersistenteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEspettorazioneIntermittente {
            get { return this.numeroPazientiAlmeno1RegistrazioneEspettorazioneIntermittenteField; }
            set { this.numeroPazientiAlmeno1RegistrazioneEspettorazioneIntermittenteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEspettorazionePersistente {
            get { return this.numeroPazientiAlmeno1RegistrazioneEspettorazionePersistenteField; }
            set { this.numeroPazientiAlmeno1RegistrazioneEspettorazionePersistenteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDispnea1ScalaMRC {
            get { return this.numeroPazientiAlmeno1RegistrazioneDispnea1ScalaMRCField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDispnea1ScalaMRCField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDispnea2ScalaMRC {
            get { return this.numeroPazientiAlmeno1RegistrazioneDispnea2ScalaMRCField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDispnea2ScalaMRCField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDispnea3ScalaMRC {
            get { return this.numeroPazientiAlmeno1RegistrazioneDispnea3ScalaMRCField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDispnea3ScalaMRCField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDispnea4ScalaMRC {
            get { return this.numeroPazientiAlmeno1RegistrazioneDispnea4ScalaMRCField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDispnea4ScalaMRCField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDispnea5ScalaMRC {
            get { return this.numeroPazientiAlmeno1RegistrazioneDispnea5ScalaMRCField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDispnea5ScalaMRCField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneRiacutizzazioneNOATBSteroideOs {
            get { return this.numeroPazientiAlmeno1RegistrazioneRiacutizzazioneNOATBSteroideOsField; }
            set { this.numeroPazientiAlmeno1RegistrazioneRiacutizzazioneNOATBSteroideOsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneRiacutizzazioneSIATBSteroideOs {
            get { return this.numeroPazientiAlmeno1RegistrazioneRiacutizzazioneSIATBSteroideOsField; }
            set { this.numeroPazientiAlmeno1RegistrazioneRiacutizzazioneSIATBSteroideOsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneFamiliaritaBPCO {
            get { return this.numeroPazientiAlmeno1RegistrazioneFamiliaritaBPCOField; }
            set { this.numeroPazientiAlmeno1RegistrazioneFamiliaritaBPCOField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneDisassuefazioneFumoElargito {
            get { return this.numeroPazientiPromozioneDisassuefazioneFumoElargitoField; }
            set { this.numeroPazientiPromozioneDisassuefazioneFumoElargitoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivo {
            get { return this.numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField; }
            set { this.numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RegistrazioneSaO2UltimoAnno {
            get { return this.numeroPazienti1RegistrazioneSaO2UltimoAnnoField; }
            set { this.numeroPazienti1RegistrazioneSaO2UltimoAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoria {
            get { return this.numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaField; }
            set { this.numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RiacutizzazioneAnno {
            get { return this.numeroPazienti1RiacutizzazioneAnnoField; }
            set { this.numeroPazienti1RiacutizzazioneAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2RiacutizzazioniAnno {
            get { return this.numeroPazienti2RiacutizzazioniAnnoField; }
            set { this.numeroPazienti2RiacutizzazioniAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3RiacutizzazioniAnno {
            get { return this.numeroPazienti3RiacutizzazioniAnnoField; }
            set { this.numeroPazienti3RiacutizzazioniAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiMag3RiacutizzazioniAnno {
            get { return this.numeroPazientiMag3RiacutizzazioniAnnoField; }
            set { this.numeroPazientiMag3RiacutizzazioniAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneVaccinazioneAntiinfluenzale {
            get { return this.numeroPazientiAlmeno1RegistrazioneVaccinazioneAntiinfluenzaleField; }
            set { this.numeroPazientiAlmeno1RegistrazioneVaccinazioneAntiinfluenzaleField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneVaccinazioneAntipneumococco {
            get { return this.numeroPazientiAlmeno1RegistrazioneVaccinazioneAntipneumococcoField; }
            set { this.numeroPazientiAlmeno1RegistrazioneVaccinazioneAntipneumococcoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1CicloSteroidiAnno {
            get { return this.numeroPazienti1CicloSteroidiAnnoField; }
            set { this.numeroPazienti1CicloSteroidiAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2CicliSteroidiAnno {
            get { return this.numeroPazienti2CicliSteroidiAnnoField; }
            set { this.numeroPazienti2CicliSteroidiAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3CicliSteroidiAnno {
            get { return this.numeroPazienti3CicliSteroidiAnnoField; }
            set { this.numeroPazienti3CicliSteroidiAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiCicliSteroidiAnnoMag3 {
            get { return this.numeroPazientiCicliSteroidiAnnoMag3Field; }
            set { this.numeroPazientiCicliSteroidiAnnoMag3Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RicoveroAnno {
            get { return this.numeroPazienti1RicoveroAnnoField; }
            set { this.numeroPazienti1RicoveroAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2RicoveriAnno {
            get { return this.numeroPazienti2RicoveriAnnoField; }
            set { this.numeroPazienti2RicoveriAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3RicoveriAnno {
            get { return this.numeroPazienti3RicoveriAnnoField; }
            set { this.numeroPazienti3RicoveriAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiRicoveriAnnoMag3 {
            get { return this.numeroPazientiRicoveriAnnoMag3Field; }
            set { this.numeroPazientiRicoveriAnnoMag3Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1AccessoPSAnno {
            get { return this.numeroPazienti1AccessoPSAnnoField; }
            set { this.numeroPazienti1AccessoPSAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2AccessiPSAnno {
            get { return this.numeroPazienti2AccessiPSAnnoField; }
            set { this.numeroPazienti2AccessiPSAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3AccessiPSAnno {
            get { return this.numeroPazienti3AccessiPSAnnoField; }
            set { this.numeroPazienti3AccessiPSAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAccessiPSAnnoMag3 {
            get { return this.numeroPazientiAccessiPSAnnoMag3Field; }
            set { this.numeroPazientiAccessiPSAnnoMag3Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1VisitaPneumologicaAnno {
            get { return this.numeroPazienti1VisitaPneumologicaAnnoField; }
            set { this.numeroPazienti1VisitaPneumologicaAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2VisitePneumologicheAnno {
            get { return this.numeroPazienti2VisitePneumologicheAnnoField; }
            set { this.numeroPazienti2VisitePneumologicheAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3VisitePneumologicheAnno {
            get { return this.numeroPazienti3VisitePneumologicheAnnoField; }
            set { this.numeroPazienti3VisitePneumologicheAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiVisitePneumologicheAnnoMag3 {
            get { return this.numeroPazientiVisitePneumologicheAnnoMag3Field; }
            set { this.numeroPazientiVisitePneumologicheAnnoMag3Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1CicloRiabilitazioneRespiratoriaAnno {
            get { return this.numeroPazienti1CicloRiabilitazioneRespiratoriaAnnoField; }
            set { this.numeroPazienti1CicloRiabilitazioneRespiratoriaAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti2CicliRiabilitazioneRespiratoriaAnno {
            get { return this.numeroPazienti2CicliRiabilitazioneRespiratoriaAnnoField; }
            set { this.numeroPazienti2CicliRiabilitazioneRespiratoriaAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti3CicliRiabilitazioneRespiratoriaAnno {
            get { return this.numeroPazienti3CicliRiabilitazioneRespiratoriaAnnoField; }
            set { this.numeroPazienti3CicliRiabilitazioneRespiratoriaAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiCicliRiabilitazioneRespiratoriaAnnoMag3 {
            get { return this.numeroPazientiCicliRiabilitazioneRespiratoriaAnnoMag3Field; }
            set { this.numeroPazientiCicliRiabilitazioneRespiratoriaAnnoMag3Field = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.auditservice.example/")]
    public class RisultatiBPCOAuditSpecialistica1 {
        
        private string numeroPazienti1RegistrazioneFEV1FEV1TeorUltimoAnnoField;
        
        private string numeroPazienti1RegistrazioneFEVFVCUltimoAnnoField;
        
        private string numeroPazienti1RegistrazioneSaO2Field;
        
        private string numeroPazientiAlmeno1RegistrazioneRxToraceFuoriNormaField;
        
        private string numeroPazientiAlmeno1RegistrazioneECGNormaleField;
        
        private string numeroPazientiAlmeno1RegistrazioneECGFuoriNormaField;
        
        private string numeroPazientiAlmeno1RegistrazioneEmocromoNormaleField;
        
        private string numeroPazientiAlmeno1RegistrazioneEmocromoFuoriNormaField;
        
        private string numeroPazientiAlmeno1registrazioneTestReversibilitaField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RegistrazioneFEV1FEV1TeorUltimoAnno {
            get { return this.numeroPazienti1RegistrazioneFEV1FEV1TeorUltimoAnnoField; }
            set { this.numeroPazienti1RegistrazioneFEV1FEV1TeorUltimoAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RegistrazioneFEVFVCUltimoAnno {
            get { return this.numeroPazienti1RegistrazioneFEVFVCUltimoAnnoField; }
            set { this.numeroPazienti1RegistrazioneFEVFVCUltimoAnnoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazienti1RegistrazioneSaO2 {
            get { return this.numeroPazienti1RegistrazioneSaO2Field; }
            set { this.numeroPazienti1RegistrazioneSaO2Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneRxToraceFuoriNorma {
            get { return this.numeroPazientiAlmeno1RegistrazioneRxToraceFuoriNormaField; }
            set { this.numeroPazientiAlmeno1RegistrazioneRxToraceFuoriNormaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneECGNormale {
            get { return this.numeroPazientiAlmeno1RegistrazioneECGNormaleField; }
            set { this.numeroPazientiAlmeno1RegistrazioneECGNormaleField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneECGFuoriNorma {
            get { return this.numeroPazientiAlmeno1RegistrazioneECGFuoriNormaField; }
            set { this.numeroPazientiAlmeno1RegistrazioneECGFuoriNormaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEmocromoNormale {
            get { return this.numeroPazientiAlmeno1RegistrazioneEmocromoNormaleField; }
            set { this.numeroPazientiAlmeno1RegistrazioneEmocromoNormaleField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneEmocromoFuoriNorma {
            get { return this.numeroPazientiAlmeno1RegistrazioneEmocromoFuoriNormaField; }
            set { this.numeroPazientiAlmeno1RegistrazioneEmocromoFuoriNormaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1registrazioneTestReversibilita {
            get { return this.numeroPazientiAlmeno1registrazioneTestReversibilitaField; }
            set { this.numeroPazientiAlmeno1registrazioneTestReversibilitaField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.auditservice.example/")]
    public class RisultatiBPCOAuditSpecialistica2 {
        
        private string numeroPazientiPromozioneDisassuefazioneFumoElargitoField;
        
        private string numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField;
        
        private string numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaSIField;
        
        private string numeroPazientiAlmeno1RegistrazioneSeiMinWalkingTestField;
        
        private string numeroPazientiAlmeno1RegistrazioneBODEIndexField;
        
        private string numeroPazientiAlmeno1RegistrazioneAlfa1AntitripsSiericaField;
        
        private string numeroPazientiAlmeno1RegistrazioneSaO2NotteField;
        
        private string numeroPazientiAlmeno1registrazioneEcocardiografiaField;
        
        private string numeroPazientiAlmeno1RegistrazioneDLCOField;
        
        private string numeroPazientiRiabilitazioneRespiratoriaField;
        
        private string numeroPazientiOssigenoterapiaField;
        
        private string numeroPazientiVAMField;
        
        private string numeroPazientiAlmeno1RegistrazionePaO2EGAField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneDisassuefazioneFumoElargito {
            get { return this.numeroPazientiPromozioneDisassuefazioneFumoElargitoField; }
            set { this.numeroPazientiPromozioneDisassuefazioneFumoElargitoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivo {
            get { return this.numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField; }
            set { this.numeroPazientiPromozioneDisassuefazioneFumoFeedbackPositivoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaSI {
            get { return this.numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaSIField; }
            set { this.numeroPazientiAlmeno1RegistrazioneInsufficienzaRespiratoriaSIField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneSeiMinWalkingTest {
            get { return this.numeroPazientiAlmeno1RegistrazioneSeiMinWalkingTestField; }
            set { this.numeroPazientiAlmeno1RegistrazioneSeiMinWalkingTestField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneBODEIndex {
            get { return this.numeroPazientiAlmeno1RegistrazioneBODEIndexField; }
            set { this.numeroPazientiAlmeno1RegistrazioneBODEIndexField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneAlfa1AntitripsSierica {
            get { return this.numeroPazientiAlmeno1RegistrazioneAlfa1AntitripsSiericaField; }
            set { this.numeroPazientiAlmeno1RegistrazioneAlfa1AntitripsSiericaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneSaO2Notte {
            get { return this.numeroPazientiAlmeno1RegistrazioneSaO2NotteField; }
            set { this.numeroPazientiAlmeno1RegistrazioneSaO2NotteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1registrazioneEcocardiografia {
            get { return this.numeroPazientiAlmeno1registrazioneEcocardiografiaField; }
            set { this.numeroPazientiAlmeno1registrazioneEcocardiografiaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazioneDLCO {
            get { return this.numeroPazientiAlmeno1RegistrazioneDLCOField; }
            set { this.numeroPazientiAlmeno1RegistrazioneDLCOField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiRiabilitazioneRespiratoria {
            get { return this.numeroPazientiRiabilitazioneRespiratoriaField; }
            set { this.numeroPazientiRiabilitazioneRespiratoriaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiOssigenoterapia {
            get { return this.numeroPazientiOssigenoterapiaField; }
            set { this.numeroPazientiOssigenoterapiaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiVAM {
            get { return this.numeroPazientiVAMField; }
            set { this.numeroPazientiVAMField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroPazientiAlmeno1RegistrazionePaO2EGA {
            get { return this.numeroPazientiAlmeno1RegistrazionePaO2EGAField; }
            set { this.numeroPazientiAlmeno1RegistrazionePaO2EGAField = value; }
        }
    }

    // The other parts of RisultatiBPCOAudit: the program sends no BPCO audit, so they hold nothing.
    public class RisultatiBPCOAuditEtaSesso { }
    public class RisultatiBPCOAuditFumo { }
    public class RisultatiBPCOAuditEsposizione { }
    public class RisultatiBPCOAuditBMI { }
    public class RisultatiBPCOAuditStadiazione { }
    public class RisultatiBPCOAuditStadiazioneTerapia { }
    public class RisultatiBPCOAuditComplianceTerapia { }
    public class RisultatiBPCOAuditRischioBPCO { }
}
