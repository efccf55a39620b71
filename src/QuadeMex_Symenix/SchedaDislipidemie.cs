namespace Quick_Dislipidemie_2.QuadeMex_Symenix {
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    // A record received from the Quick service: QuadeMex's record plus the integrated-care consent.
    [XmlType("SchedaDislipidemieSymenix", Namespace="http://www.belrario.com/")]
    public class SchedaDislipidemie : QuadeMex.SchedaDislipidemie {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string ConsensoGestioneIntegrata { get; set; }
    }

    // The records richiediSchede returns.
    [XmlType(AnonymousType=true, Namespace="http://www.quademex.it")]
    public class risultatoRichiestaSchedeSchede {
        [XmlElement("schedaDislipidemie", typeof(SchedaDislipidemie))]
        public object[] Items { get; set; }
    }

    // A diabetes record of the sister program, as PazientiImportComparer orders them.
    public class SchedaDiabete {
        public string Cognome { get; set; }
        public DateTime DataVisita { get; set; }
    }
}
