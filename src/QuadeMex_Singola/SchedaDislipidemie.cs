namespace Quick_Dislipidemie_2.QuadeMex_Singola {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.belrario.com/")]
    public partial class SchedaDislipidemie {
        
        private int pASistolicaPrimaMisurazioneField;
        
        private bool pASistolicaPrimaMisurazioneFieldSpecified;
        
        private int pASistolicaSecondaMisurazioneField;
        
        private bool pASistolicaSecondaMisurazioneFieldSpecified;
        
        private int pADiastolicaPrimaMisurazioneField;
        
        private bool pADiastolicaPrimaMisurazioneFieldSpecified;
        
        private int pADiastolicaSecondaMisurazioneField;
        
        private bool pADiastolicaSecondaMisurazioneFieldSpecified;
        
        private bool terapiaAntipertensivaInCorsoField;
        
        private bool precedentiEventiCardiovascolariField;
        
        private string calcoloRCVIndividualeCuoreISSField;
        
        private string calcoloRCVCartaCuoreISSField;
        
        private bool diabeteField;
        
        private bool terapiaIpocolesterolemizzanteField;
        
        private bool eventiCVNota13Field;
        
        private decimal colesteroloLDLField;
        
        private bool colesteroloLDLFieldSpecified;
        
        private decimal colesteroloHDLField;
        
        private bool colesteroloHDLFieldSpecified;
        
        private decimal trigliceridemiaField;
        
        private bool trigliceridemiaFieldSpecified;
        
        private decimal colesteroloTotaleField;
        
        private bool colesteroloTotaleFieldSpecified;
        
        private string livelloRCVPreTrattamentoField;
        
        private int livelloLDLPreTrattamentoField;
        
        private bool livelloLDLPreTrattamentoFieldSpecified;
        
        private int targetLDLField;
        
        private bool targetLDLFieldSpecified;
        
        private decimal riduzioneLDLTargetField;
        
        private bool riduzioneLDLTargetFieldSpecified;
        
        private bool pregressoInfartoField;
        
        private bool dislipidemiaFamiliareField;
        
        private bool iperlipidemiaFarmacologicaField;
        
        private bool iperlipidemiaIRCField;
        
        private string cognomeField;
        
        private string nomeField;
        
        private int etaField;
        
        private bool etaFieldSpecified;
        
        private string sessoField;
        
        private decimal pesoField;
        
        private bool pesoFieldSpecified;
        
        private int altezzaField;
        
        private bool altezzaFieldSpecified;
        
        private decimal bMIField;
        
        private bool bMIFieldSpecified;
        
        private decimal circonferenzaAddomeField;
        
        private bool circonferenzaAddomeFieldSpecified;
        
        private bool fumoField;
        
        private string reportField;
        
        private System.DateTime dataVisitaField;
        
        private string codiceFiscaleField;
        
        private string codicePazienteField;
        
        private string autoreField;
        
        private string versioneField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PASistolicaPrimaMisurazione {
            get {
                return this.pASistolicaPrimaMisurazioneField;
            }
            set {
                this.pASistolicaPrimaMisurazioneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PASistolicaPrimaMisurazioneSpecified {
            get {
                return this.pASistolicaPrimaMisurazioneFieldSpecified;
            }
            set {
                this.pASistolicaPrimaMisurazioneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PASistolicaSecondaMisurazione {
            get {
                return this.pASistolicaSecondaMisurazioneField;
            }
            set {
                this.pASistolicaSecondaMisurazioneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PASistolicaSecondaMisurazioneSpecified {
            get {
                return this.pASistolicaSecondaMisurazioneFieldSpecified;
            }
            set {
                this.pASistolicaSecondaMisurazioneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PADiastolicaPrimaMisurazione {
            get {
                return this.pADiastolicaPrimaMisurazioneField;
            }
            set {
                this.pADiastolicaPrimaMisurazioneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PADiastolicaPrimaMisurazioneSpecified {
            get {
                return this.pADiastolicaPrimaMisurazioneFieldSpecified;
            }
            set {
                this.pADiastolicaPrimaMisurazioneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PADiastolicaSecondaMisurazione {
            get {
                return this.pADiastolicaSecondaMisurazioneField;
            }
            set {
                this.pADiastolicaSecondaMisurazioneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PADiastolicaSecondaMisurazioneSpecified {
            get {
                return this.pADiastolicaSecondaMisurazioneFieldSpecified;
            }
            set {
                this.pADiastolicaSecondaMisurazioneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool TerapiaAntipertensivaInCorso {
            get {
                return this.terapiaAntipertensivaInCorsoField;
            }
            set {
                this.terapiaAntipertensivaInCorsoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool PrecedentiEventiCardiovascolari {
            get {
                return this.precedentiEventiCardiovascolariField;
            }
            set {
                this.precedentiEventiCardiovascolariField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CalcoloRCVIndividualeCuoreISS {
            get {
                return this.calcoloRCVIndividualeCuoreISSField;
            }
            set {
                this.calcoloRCVIndividualeCuoreISSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CalcoloRCVCartaCuoreISS {
            get {
                return this.calcoloRCVCartaCuoreISSField;
            }
            set {
                this.calcoloRCVCartaCuoreISSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Diabete {
            get {
                return this.diabeteField;
            }
            set {
                this.diabeteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool TerapiaIpocolesterolemizzante {
            get {
                return this.terapiaIpocolesterolemizzanteField;
            }
            set {
                this.terapiaIpocolesterolemizzanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool EventiCVNota13 {
            get {
                return this.eventiCVNota13Field;
            }
            set {
                this.eventiCVNota13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ColesteroloLDL {
            get {
                return this.colesteroloLDLField;
            }
            set {
                this.colesteroloLDLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColesteroloLDLSpecified {
            get {
                return this.colesteroloLDLFieldSpecified;
            }
            set {
                this.colesteroloLDLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ColesteroloHDL {
            get {
                return this.colesteroloHDLField;
            }
            set {
                this.colesteroloHDLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColesteroloHDLSpecified {
            get {
                return this.colesteroloHDLFieldSpecified;
            }
            set {
                this.colesteroloHDLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Trigliceridemia {
            get {
                return this.trigliceridemiaField;
            }
            set {
                this.trigliceridemiaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrigliceridemiaSpecified {
            get {
                return this.trigliceridemiaFieldSpecified;
            }
            set {
                this.trigliceridemiaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ColesteroloTotale {
            get {
                return this.colesteroloTotaleField;
            }
            set {
                this.colesteroloTotaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColesteroloTotaleSpecified {
            get {
                return this.colesteroloTotaleFieldSpecified;
            }
            set {
                this.colesteroloTotaleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LivelloRCVPreTrattamento {
            get {
                return this.livelloRCVPreTrattamentoField;
            }
            set {
                this.livelloRCVPreTrattamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LivelloLDLPreTrattamento {
            get {
                return this.livelloLDLPreTrattamentoField;
            }
            set {
                this.livelloLDLPreTrattamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LivelloLDLPreTrattamentoSpecified {
            get {
                return this.livelloLDLPreTrattamentoFieldSpecified;
            }
            set {
                this.livelloLDLPreTrattamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TargetLDL {
            get {
                return this.targetLDLField;
            }
            set {
                this.targetLDLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetLDLSpecified {
            get {
                return this.targetLDLFieldSpecified;
            }
            set {
                this.targetLDLFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal RiduzioneLDLTarget {
            get {
                return this.riduzioneLDLTargetField;
            }
            set {
                this.riduzioneLDLTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RiduzioneLDLTargetSpecified {
            get {
                return this.riduzioneLDLTargetFieldSpecified;
            }
            set {
                this.riduzioneLDLTargetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool PregressoInfarto {
            get {
                return this.pregressoInfartoField;
            }
            set {
                this.pregressoInfartoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool DislipidemiaFamiliare {
            get {
                return this.dislipidemiaFamiliareField;
            }
            set {
                this.dislipidemiaFamiliareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IperlipidemiaFarmacologica {
            get {
                return this.iperlipidemiaFarmacologicaField;
            }
            set {
                this.iperlipidemiaFarmacologicaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IperlipidemiaIRC {
            get {
                return this.iperlipidemiaIRCField;
            }
            set {
                this.iperlipidemiaIRCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cognome {
            get {
                return this.cognomeField;
            }
            set {
                this.cognomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Eta {
            get {
                return this.etaField;
            }
            set {
                this.etaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EtaSpecified {
            get {
                return this.etaFieldSpecified;
            }
            set {
                this.etaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Sesso {
            get {
                return this.sessoField;
            }
            set {
                this.sessoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PesoSpecified {
            get {
                return this.pesoFieldSpecified;
            }
            set {
                this.pesoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Altezza {
            get {
                return this.altezzaField;
            }
            set {
                this.altezzaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AltezzaSpecified {
            get {
                return this.altezzaFieldSpecified;
            }
            set {
                this.altezzaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal BMI {
            get {
                return this.bMIField;
            }
            set {
                this.bMIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BMISpecified {
            get {
                return this.bMIFieldSpecified;
            }
            set {
                this.bMIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CirconferenzaAddome {
            get {
                return this.circonferenzaAddomeField;
            }
            set {
                this.circonferenzaAddomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CirconferenzaAddomeSpecified {
            get {
                return this.circonferenzaAddomeFieldSpecified;
            }
            set {
                this.circonferenzaAddomeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Fumo {
            get {
                return this.fumoField;
            }
            set {
                this.fumoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Report {
            get {
                return this.reportField;
            }
            set {
                this.reportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataVisita {
            get {
                return this.dataVisitaField;
            }
            set {
                this.dataVisitaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodiceFiscale {
            get {
                return this.codiceFiscaleField;
            }
            set {
                this.codiceFiscaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodicePaziente {
            get {
                return this.codicePazienteField;
            }
            set {
                this.codicePazienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Autore {
            get {
                return this.autoreField;
            }
            set {
                this.autoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versione {
            get {
                return this.versioneField;
            }
            set {
                this.versioneField = value;
            }
        }
    }
}
