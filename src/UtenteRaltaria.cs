/*
 * Pairs a username with its stored code; both are set in the constructor and only read afterwards
 * through the two getters.
 */
using System;

namespace Quick_Dislipidemie_2 {
    public class UtenteRaltaria {
        private String username;
        private String codice;

        public UtenteRaltaria(String user, String cod) {
            username = user;
            codice = cod;
        }

        public String Username { get { return username; } }
        public String Codice { get { return codice; } }
    }
}
