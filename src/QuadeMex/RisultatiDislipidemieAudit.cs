/*
 * XmlSerializer data classes for the audit results. The root type holds one array per part plus a
 * versione attribute, and each array item is written as a repeated unqualified element named after
 * the part. Each part type is anonymous in the schema, so it appears only nested under the root,
 * carrying plain counts and averages.
 */
namespace Quick_Dislipidemie_2.QuadeMex {
    // The audit results sent to the Quick service: one element of each part, the parts counted
    // by the Audit window.
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.belrario.com/")]
    public class RisultatiDislipidemieAudit {
        /// <summary>
        /// An array with XmlElement and no wrapper writes each item as its own Totali element
        /// directly under the root; a null array writes none.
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
        [XmlAttribute] public string versione { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.belrario.com/")]
    public class RisultatiDislipidemieAuditTotali {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotalePazientiGestitiQuick { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotaleAssistiti { get; set; }
        /// <summary>
        /// TotaleAssistiti is written only when TotaleAssistitiSpecified is true, so callers set
        /// the flag along with the value. TotalePazientiGestitiQuick has no flag and is always
        /// written, 0 included.
        /// </summary>
        [XmlIgnore] public bool TotaleAssistitiSpecified { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int TotaleAssistitiDislipidemie { get; set; }
        [XmlIgnore] public bool TotaleAssistitiDislipidemieSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.belrario.com/")]
    public class RisultatiDislipidemieAuditEta {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroRilevazioneEta { get; set; }
        /// <summary>
        /// EtaMedia is a decimal and is written as given, with no rounding in this class.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public decimal EtaMedia { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.belrario.com/")]
    public class RisultatiDislipidemieAuditSesso {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroRilevazioneSesso { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroFemmine { get; set; }
        /// <summary>
        /// NumeroFemmine and NumeroMaschi have no Specified flags, so both are written even when
        /// zero.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int NumeroMaschi { get; set; }
    }
}
