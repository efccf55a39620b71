using System.Collections.Generic;

namespace Quick_Dislipidemie_2 {
    /// <summary>
    /// Holds the fixed list of accounts a login is checked against. The list is built once per
    /// instance in the constructor, and nothing in this class adds, removes or sorts entries
    /// afterwards, so the order below is the order callers see.
    /// </summary>
    class UtentiRaltaria {
        private List<UtenteRaltaria> utenti;
        /// <summary>
        /// Each call creates a fresh list, so two instances never share entries. Changes made
        /// through one instance's Utenti do not reach another.
        /// </summary>
        public UtentiRaltaria() {
            utenti = new List<UtenteRaltaria>();

            // Test account. It is the first entry, so any scan from the start meets it before the
            // numbered accounts.
            utenti.Add(new UtenteRaltaria("TEST", "1234567"));
            utenti.Add(new UtenteRaltaria("Utente001", "CODICE_001"));
            utenti.Add(new UtenteRaltaria("Utente002", "CODICE_002"));
            utenti.Add(new UtenteRaltaria("Utente003", "CODICE_003"));
            utenti.Add(new UtenteRaltaria("Utente004", "CODICE_004"));
            utenti.Add(new UtenteRaltaria("Utente005", "CODICE_005"));
            utenti.Add(new UtenteRaltaria("Utente006", "CODICE_006"));
            utenti.Add(new UtenteRaltaria("Utente007", "CODICE_007"));
            utenti.Add(new UtenteRaltaria("Utente008", "CODICE_008"));
            utenti.Add(new UtenteRaltaria("Utente009", "CODICE_009"));
            utenti.Add(new UtenteRaltaria("Utente010", "CODICE_010"));
            utenti.Add(new UtenteRaltaria("Utente011", "CODICE_011"));
            utenti.Add(new UtenteRaltaria("Utente012", "CODICE_012"));
            utenti.Add(new UtenteRaltaria("Utente013", "CODICE_013"));
            utenti.Add(new UtenteRaltaria("Utente014", "CODICE_014"));
            utenti.Add(new UtenteRaltaria("Utente015", "CODICE_015"));
            utenti.Add(new UtenteRaltaria("Utente016", "CODICE_016"));
            utenti.Add(new UtenteRaltaria("Utente017", "CODICE_017"));
            utenti.Add(new UtenteRaltaria("Utente018", "CODICE_018"));
            utenti.Add(new UtenteRaltaria("Utente019", "CODICE_019"));
            utenti.Add(new UtenteRaltaria("Utente020", "CODICE_020"));
            utenti.Add(new UtenteRaltaria("Utente021", "CODICE_021"));
            utenti.Add(new UtenteRaltaria("Utente022", "CODICE_022"));
            utenti.Add(new UtenteRaltaria("Utente023", "CODICE_023"));
            utenti.Add(new UtenteRaltaria("Utente024", "CODICE_024"));
            utenti.Add(new UtenteRaltaria("Utente025", "CODICE_025"));
            utenti.Add(new UtenteRaltaria("Utente026", "CODICE_026"));
            utenti.Add(new UtenteRaltaria("Utente027", "CODICE_027"));
            utenti.Add(new UtenteRaltaria("Utente028", "CODICE_028"));
            utenti.Add(new UtenteRaltaria("Utente029", "CODICE_029"));
            utenti.Add(new UtenteRaltaria("Utente030", "CODICE_030"));
            utenti.Add(new UtenteRaltaria("Utente031", "CODICE_031"));
            utenti.Add(new UtenteRaltaria("Utente032", "CODICE_032"));
            utenti.Add(new UtenteRaltaria("Utente033", "CODICE_033"));
            utenti.Add(new UtenteRaltaria("Utente034", "CODICE_034"));
            utenti.Add(new UtenteRaltaria("Utente035", "CODICE_035"));
            utenti.Add(new UtenteRaltaria("Utente036", "CODICE_036"));
            utenti.Add(new UtenteRaltaria("Utente037", "CODICE_037"));
            utenti.Add(new UtenteRaltaria("Utente038", "CODICE_038"));
            utenti.Add(new UtenteRaltaria("Utente039", "CODICE_039"));
            utenti.Add(new UtenteRaltaria("Utente040", "CODICE_040"));
            utenti.Add(new UtenteRaltaria("Utente041", "CODICE_041"));
            utenti.Add(new UtenteRaltaria("Utente042", "CODICE_042"));
            utenti.Add(new UtenteRaltaria("Utente043", "CODICE_043"));
            utenti.Add(new UtenteRaltaria("Utente044", "CODICE_044"));
            utenti.Add(new UtenteRaltaria("Utente045", "CODICE_045"));
            utenti.Add(new UtenteRaltaria("Utente046", "CODICE_046"));
            utenti.Add(new UtenteRaltaria("Utente047", "CODICE_047"));
            utenti.Add(new UtenteRaltaria("Utente048", "CODICE_048"));
            utenti.Add(new UtenteRaltaria("Utente049", "CODICE_049"));
            // List<T> accepts repeated values without complaint. An entry whose username already
            // appears above is stored as a separate element with its own code, and a lookup by
            // username alone meets the earlier one first.
            utenti.Add(new UtenteRaltaria("Utente049", "CODICE_050"));
            utenti.Add(new UtenteRaltaria("Utente050", "CODICE_051"));
            utenti.Add(new UtenteRaltaria("Utente051", "CODICE_052"));
            utenti.Add(new UtenteRaltaria("Utente052", "CODICE_053"));
            utenti.Add(new UtenteRaltaria("Utente053", "CODICE_054"));
            utenti.Add(new UtenteRaltaria("Utente054", "CODICE_055"));
            utenti.Add(new UtenteRaltaria("Utente055", "CODICE_056"));
            utenti.Add(new UtenteRaltaria("Utente056", "CODICE_057"));
            utenti.Add(new UtenteRaltaria("Utente056", "CODICE_058"));
            utenti.Add(new UtenteRaltaria("Utente057", "CODICE_059"));
            utenti.Add(new UtenteRaltaria("Utente058", "CODICE_060"));
            utenti.Add(new UtenteRaltaria("Utente059", "CODICE_061"));
            utenti.Add(new UtenteRaltaria("Utente060", "CODICE_062"));
            utenti.Add(new UtenteRaltaria("Utente061", "CODICE_063"));
            utenti.Add(new UtenteRaltaria("Utente062", "CODICE_064"));
            utenti.Add(new UtenteRaltaria("Utente063", "CODICE_065"));
            utenti.Add(new UtenteRaltaria("Utente064", "CODICE_066"));
            utenti.Add(new UtenteRaltaria("Utente065", "CODICE_067"));
            utenti.Add(new UtenteRaltaria("Utente066", "CODICE_068"));
            utenti.Add(new UtenteRaltaria("Utente067", "CODICE_069"));
            utenti.Add(new UtenteRaltaria("Utente068", "CODICE_070"));
            utenti.Add(new UtenteRaltaria("Utente069", "CODICE_071"));
            utenti.Add(new UtenteRaltaria("Utente070", "CODICE_072"));
            utenti.Add(new UtenteRaltaria("Utente071", "CODICE_073"));
            utenti.Add(new UtenteRaltaria("Utente072", "CODICE_074"));
            utenti.Add(new UtenteRaltaria("Utente073", "CODICE_075"));
            utenti.Add(new UtenteRaltaria("Utente074", "CODICE_076"));
            utenti.Add(new UtenteRaltaria("Utente075", "CODICE_077"));
            utenti.Add(new UtenteRaltaria("Utente076", "CODICE_078"));
            utenti.Add(new UtenteRaltaria("Utente077", "CODICE_079"));
            utenti.Add(new UtenteRaltaria("Utente077", "CODICE_080"));
            utenti.Add(new UtenteRaltaria("Utente078", "CODICE_081"));
            utenti.Add(new UtenteRaltaria("Utente079", "CODICE_082"));
            utenti.Add(new UtenteRaltaria("Utente080", "CODICE_083"));
            utenti.Add(new UtenteRaltaria("Utente081", "CODICE_084"));
            utenti.Add(new UtenteRaltaria("Utente082", "CODICE_085"));
            utenti.Add(new UtenteRaltaria("Utente083", "CODICE_086"));
            utenti.Add(new UtenteRaltaria("Utente084", "CODICE_087"));
            utenti.Add(new UtenteRaltaria("Utente085", "CODICE_088"));
            utenti.Add(new UtenteRaltaria("Utente086", "CODICE_089"));
            utenti.Add(new UtenteRaltaria("Utente087", "CODICE_090"));
            utenti.Add(new UtenteRaltaria("Utente088", "CODICE_091"));
            utenti.Add(new UtenteRaltaria("Utente089", "CODICE_092"));
            utenti.Add(new UtenteRaltaria("Utente090", "CODICE_093"));
            utenti.Add(new UtenteRaltaria("Utente091", "CODICE_094"));
            utenti.Add(new UtenteRaltaria("Utente092", "CODICE_095"));
            // These three entries share one code and differ only in how the final letter is
            // written: an accented character, a letter followed by an apostrophe, and a plain
            // letter. Because each spelling is a separate entry, a login typed in any of these
            // forms can be matched when the comparison is ordinal. Removing one spelling may stop
            // that form from matching.
            utenti.Add(new UtenteRaltaria("Utente093à", "CODICE_096"));
            utenti.Add(new UtenteRaltaria("Utente093a'", "CODICE_096"));
            utenti.Add(new UtenteRaltaria("Utente093a", "CODICE_096"));
            utenti.Add(new UtenteRaltaria("Utente094", "CODICE_097"));
            utenti.Add(new UtenteRaltaria("Utente095", "CODICE_098"));
            utenti.Add(new UtenteRaltaria("Utente096", "CODICE_099"));
            utenti.Add(new UtenteRaltaria("Utente097", "CODICE_100"));
            utenti.Add(new UtenteRaltaria("Utente098", "CODICE_101"));
            utenti.Add(new UtenteRaltaria("Utente099", "CODICE_102"));
            utenti.Add(new UtenteRaltaria("Utente100", "CODICE_103"));

            // This entry repeats an earlier username and code pair. It sits after the numbered
            // block, so a search from the start reaches the earlier copy first.
            utenti.Add(new UtenteRaltaria("Utente090", "CODICE_093"));


            // Entries from here on continue the numbering. Each username is paired with the code
            // on the same line, and the pairing is all a login check can rely on.
            utenti.Add(new UtenteRaltaria("Utente101", "CODICE_104"));
            utenti.Add(new UtenteRaltaria("Utente102", "CODICE_105"));
            utenti.Add(new UtenteRaltaria("Utente103", "CODICE_106"));
            utenti.Add(new UtenteRaltaria("Utente104", "CODICE_107"));
            utenti.Add(new UtenteRaltaria("Utente105", "CODICE_108"));
            utenti.Add(new UtenteRaltaria("Utente106", "CODICE_109"));
            utenti.Add(new UtenteRaltaria("Utente107", "CODICE_110"));
        }

        /// <summary>
        /// Returns the live list, not a copy. A caller that adds or removes items changes what
        /// later checks on this same instance see.
        /// </summary>
        public List<UtenteRaltaria> Utenti { get { return utenti; } }

        /// <summary>
        /// True when one entry holds both this username and this code (ordinal comparison).
        /// </summary>
        public bool Contiene(string username, string codice) {
            return utenti.Exists(u => u.Username == username && u.Codice == codice);
        }
    }
}
