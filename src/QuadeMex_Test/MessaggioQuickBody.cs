namespace Quick_Dislipidemie_2.QuadeMex_Test {
    using System;
    using System.Xml.Serialization;

    // What QuickTest.inviaMessaggio sends: audit results, or the audit records.
    [XmlType(AnonymousType=true, Namespace="http://www.quademex.it")]
    public class MessaggioQuickBody {
        [XmlElement("risultatiDislipidemieAudit", typeof(RisultatiDislipidemieAudit))]
        [XmlElement("schedaDislipidemie", typeof(SchedaDislipidemie))]
        public object[] Items { get; set; }
    }

    // The same record as QuadeMex's; its own XML type name keeps the two apart for the serializer.
    [XmlType("SchedaDislipidemieTest", Namespace="http://www.belrario.com/")]
    public class SchedaDislipidemie : QuadeMex.SchedaDislipidemie { }

    public delegate void inviaMessaggioCompletedEventHandler(object sender, inviaMessaggioCompletedEventArgs e);

    public class inviaMessaggioCompletedEventArgs : WebServiceCompletedEventArgs {
        internal inviaMessaggioCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public int Result => this.Results<int>(0);
        public int quickEliminati => this.Results<int>(1);
        public int quickRegistratiCorrettamente => this.Results<int>(2);
        public ErroreQuick[] erroreQuick => this.Results<ErroreQuick[]>(3);
    }
}
