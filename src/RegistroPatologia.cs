using System;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// One row of the patient register (Registro): one patient, with the values of his latest
    /// forms. Text defaults to empty, numbers to NaN and the visit date to DateTime.MinValue; the
    /// *String properties give empty text for NaN or an unset date, as Assistito's do.
    /// </summary>
    public class RegistroPatologia
    {
        public string Cognome { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string CodiceFiscale { get; set; } = string.Empty;
        public string CodicePaziente { get; set; } = string.Empty;
        public string Telefono { get; set; } = string.Empty;
        public string Sesso { get; set; } = string.Empty;
        public string Consenso { get; set; } = string.Empty;
        public string Diabete { get; set; } = string.Empty;
        public string Fumo { get; set; } = string.Empty;
        public string RCVCarta { get; set; } = string.Empty;
        public bool TerapiaIpertensiva { get; set; }
        public DateTime DataVisita { get; set; } = DateTime.MinValue;
        public double Età { get; set; } = double.NaN;
        public double PAS { get; set; } = double.NaN;
        public double PAS2 { get; set; } = double.NaN;
        public double ColesteroloTotale { get; set; } = double.NaN;
        public double ColesteroloHDL { get; set; } = double.NaN;
        public double ColesteroloLDL { get; set; } = double.NaN;
        public double Trigliceridemia { get; set; } = double.NaN;
        public double RCVIndividuale { get; set; } = double.NaN;

        public string DataVisitaString { get => (this.DataVisita == DateTime.MinValue) ? string.Empty : this.DataVisita.ToShortDateString(); }
        public string RCVCartaString { get => this.RCVCarta; }
        public string EtaString { get => Testo(this.Età); }
        public string PASString { get => Testo(this.PAS); }
        public string PAS2String { get => Testo(this.PAS2); }
        public string ColesteroloTotaleString { get => Testo(this.ColesteroloTotale); }
        public string ColesteroloHDLString { get => Testo(this.ColesteroloHDL); }
        public string ColesteroloLDLString { get => Testo(this.ColesteroloLDL); }
        public string TrigliceridemiaString { get => Testo(this.Trigliceridemia); }
        public string RCVIndividualeString { get => Testo(this.RCVIndividuale); }

        // NaN (valore mai rilevato) diventa testo vuoto
        private static string Testo(double valore)
        {
            return (valore.CompareTo(System.Double.NaN) == 0) ? string.Empty : System.Convert.ToString(valore);
        }
    }
}
