/*
 * Holds a license code with its expiration date and derives an uppercase, dash-free form of the
 * code.
 */
using System;

namespace Quick_Dislipidemie_2
{
    class License
    {
        private string code;
        private DateTime expiration;

        public License(string c, DateTime e)
        {
            code = c;
            expiration = e;
        }

        public string Code
        {
            get { return code; }
        }

        public string StrippedCode
        {
            // Uppercasing runs first, then dashes are removed, then outer whitespace is trimmed:
            // "ab-12 " becomes "AB12". A null code throws here.
            get { return code.ToUpper().Replace("-", "").Trim(); }
        }

        public DateTime Expiration
        {
            get { return expiration; }
        }
    }
}
