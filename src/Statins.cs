using System.Collections.Generic;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// One statin at one dose. Name is the text of the matching item of the statin combos of
    /// Window1 (for example "Simvastatina 20 mg"); Efficacy is the expected mean reduction of
    /// LDL cholesterol, in percent.
    /// </summary>
    public class Statin
    {
        public Statin(string name, double efficacy)
        {
            this.Name = name;
            this.Efficacy = efficacy;
        }

        public string Name { get; }
        public double Efficacy { get; }
    }

    /// <summary>
    /// Elenco delle statine con la riduzione media attesa del colesterolo LDL (%), dalla tabella
    /// delle linee guida ESC/EAS 2011 sulle dislipidemie (Weng et al., 2010), ripresa dalla Nota 13 AIFA.
    /// </summary>
    public class Statins
    {
        public List<Statin> Elenco { get; } = new List<Statin>
        {
            new Statin("Simvastatina 10 mg", 30),
            new Statin("Simvastatina 20 mg", 38),
            new Statin("Simvastatina 40 mg", 41),
            new Statin("Simvastatina 80 mg", 47),
            new Statin("Pravastatina 20 mg", 30),
            new Statin("Pravastatina 40 mg", 38),
            new Statin("Lovastatina 20 mg", 30),
            new Statin("Lovastatina 40 mg", 38),
            new Statin("Fluvastatina 40 mg", 30),
            new Statin("Fluvastatina 80 mg", 38),
            new Statin("Atorvastatina 10 mg", 38),
            new Statin("Atorvastatina 20 mg", 41),
            new Statin("Atorvastatina 40 mg", 47),
            new Statin("Atorvastatina 80 mg", 55),
            new Statin("Rosuvastatina 5 mg", 41),
            new Statin("Rosuvastatina 10 mg", 47),
            new Statin("Rosuvastatina 20 mg", 55),
            new Statin("Rosuvastatina 40 mg", 63)
        };
    }
}
