/*
 * Defines the XML shape of one audit-results message for XmlSerializer: a root type whose eleven
 * array properties each become repeated child elements, one nested class per group of counts, and
 * a versione attribute. The classes only carry numbers; nothing here computes, validates or
 * cross-checks them, so every count must be set by the code that fills them before serialization.
 * The child elements are written unqualified, so they sit in no namespace even though the nested
 * types declare a different namespace from the root.
 */
namespace Quick_Dislipidemie_2.QuadeMex_Test {
    // The audit results sent to the Quick service: one element of each part, the parts counted
    // by the Audit window.
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The root's XML type is in a different namespace from its part types. The arrays have no
    /// wrapper element, so each array item is written directly under the root as an element named
    /// after the property: two Totali items give two sibling Totali elements, and a null array
    /// writes none.
    /// </summary>
    [XmlType(Namespace="http://www.belrario.com/")]
    public class RisultatiDislipidemieAudit {
        /// <summary>
        /// Form=Unqualified puts Totali in no namespace; changing the form or the element name
        /// changes the XML the receiving service sees.
        /// </summary>
        [XmlElement("Totali", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditTotali[] Totali { get; set; }
        [XmlElement("Eta", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditEta[] Eta { get; set; }
        [XmlElement("Sesso", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditSesso[] Sesso { get; set; }
        [XmlElement("PatologieNota13", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditPatologieNota13[] PatologieNota13 { get; set; }
        [XmlElement("Fumo", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditFumo[] Fumo { get; set; }
        [XmlElement("RegistrazioniAnno", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditRegistrazioniAnno[] RegistrazioniAnno { get; set; }
        [XmlElement("RischioCV", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditRischioCV[] RischioCV { get; set; }
        [XmlElement("FRMultipli", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditFRMultipli[] FRMultipli { get; set; }
        [XmlElement("BMI", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditBMI[] BMI { get; set; }
        [XmlElement("Colesterolo", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditColesterolo[] Colesterolo { get; set; }
        [XmlElement("PazientiTrattati", Form=XmlSchemaForm.Unqualified)] public RisultatiDislipidemieAuditPazientiTrattati[] PazientiTrattati { get; set; }
        /// <summary>
        /// versione is written as an attribute of the root element; when it is null, XmlSerializer
        /// leaves the attribute out.
        /// </summary>
        [XmlAttribute] public string versione { get; set; }
    }

    /// <summary>
    /// AnonymousType=true keeps this type from appearing as a named type in a generated schema; it
    /// is described inline under the Totali element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditTotali {
        /// <summary>
        /// This count has no Specified companion, so it is always written, as 0 when never set.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotalePazientiGestitiQuick { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotaleAssistiti { get; set; }
        /// <summary>
        /// XmlSerializer writes TotaleAssistiti only when this flag is true, and sets the flag to
        /// true when it reads the element back. A caller that assigns TotaleAssistiti without
        /// setting the flag sends nothing for it. The same pairing holds for
        /// TotaleAssistitiDislipidemie below.
        /// </summary>
        [XmlIgnore] public bool TotaleAssistitiSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotaleAssistitiDislipidemie { get; set; }
        [XmlIgnore] public bool TotaleAssistitiDislipidemieSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditEta {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroRilevazioneEta { get; set; }
        /// <summary>
        /// This is a decimal, unlike the integer counts around it. XmlSerializer writes it in
        /// invariant form with a dot as the separator, for example 57.5, whatever the machine's
        /// culture.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public decimal EtaMedia { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditSesso {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroRilevazioneSesso { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroFemmine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroMaschi { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditPatologieNota13 {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiDiabete { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiPregressoInfarto { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiDiabetePregressoInfarto { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiCoronopatiaIctusArteriopatia { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiDislipidemiaFamiliare { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiIperlipidemiaFarmaci { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiIperlipidemiaIRC { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiPrecedentiEventiCardiovascolari { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditFumo {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiFumatori { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiFumatoriMaschi { get; set; }
        /// <summary>
        /// The male and female smoker counts are sent alongside the total as separate values;
        /// nothing here checks that they add up.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiFumatoriFemmine { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditRegistrazioniAnno {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiPAS { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiPAD { get; set; }
        /// <summary>
        /// This combined count is a separate value from the PAS and PAD counts above; nothing in
        /// the class ties the three together.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiPASMin140PADMin90 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiBMI { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiColesteroloTotale { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiColesteroloHDL { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiTrigliceridemia { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiColesteroloLDL { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiLivelloCLDLPreTrattamento { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiCirconferenzaAddome { get; set; }
    }

    /// <summary>
    /// Holds fourteen counts: four registration and calculation counts, then two series of four
    /// bands (chart, then individual), then two pre-treatment levels.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditRischioCV {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRegistrazioneRCVISS { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiCalcoloRCVCartaISS { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiCalcoloRCVIndividualeISS { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRegistrazioneLivelloRCVISSPreTrattamento { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVCartaISSMin5 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVCartaISSTra5e20 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVCartaISSTra20e30 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVCartaISSMag30 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndividualeISSMin3 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndividualeISSTra3e20 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndividualeISSTra20e30 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndividualeISSMag30 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiLivelloRCVPreTrattamentoAlto { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiLivelloRCVPreTrattamentoMoltoAlto { get; set; }
    }

    /// <summary>
    /// Holds ten counts, each adding a combination of four factors to the same RCVIndISSMag20
    /// condition. The first has all four factors, the next four have three, and the last five have
    /// two.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.audit-service.example/")]
    public class RisultatiDislipidemieAuditFRMultipli {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100PASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoCLDLMag100PASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoDiabetePASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoDiabeteCLDLMag100 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100PASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoPASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20FumoCLDLMag100 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20DiabeteCLDLMag100 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20DiabetePASMag140 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroPazientiRCVIndISSMag20CLDLMag100PASMag140 { get; set; }
    }
}
