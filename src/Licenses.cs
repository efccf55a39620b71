/*
 * Builds a fixed in-memory list of licenses, each pairing a code with an expiration date, and
 * hands that list out through one property.
 */
using System;
using System.Collections.Generic;

namespace Quick_Dislipidemie_2
{
    class Licenses
    {
        private List<License> listing;

        public Licenses()
        {
            listing = new List<License>();
            // DateTime.Parse reads these strings with the current culture, so they need day-first
            // ordering; under a month-first culture, "31/12/2009" has no month 31 and throws
            // FormatException.
            listing.Add(new License("5105-XSXE-58VP-RC17", DateTime.Parse("31/12/2009")));
            listing.Add(new License("1952-IURN-17IR-WL46", DateTime.Parse("30/09/2010")));
            listing.Add(new License("4536-MUEQ-26YN-AW34", DateTime.Parse("31/12/2010")));
            listing.Add(new License("5137-IBCY-28PK-XR82", DateTime.Parse("31/03/2011")));
            listing.Add(new License("7145-WDVL-34BT-QA13", DateTime.Parse("30/06/2011")));
            listing.Add(new License("9447-SUEU-14JN-MF27", DateTime.Parse("31/12/2011")));
            listing.Add(new License("1242-QFGK-79ND-IK51", DateTime.Parse("31/03/2012")));
            listing.Add(new License("9289-DVGC-77LA-RN85", DateTime.Parse("30/06/2012")));
            listing.Add(new License("4021-DYQN-67VS-DQ97", DateTime.Parse("30/09/2012")));
            listing.Add(new License("9647-RGAP-89AH-RZ18", DateTime.Parse("31/12/2012")));
            listing.Add(new License("2268-TYBZ-17YS-CV91", DateTime.Parse("31/03/2013")));
        }

        public List<License> Listing
        {
            // The same list instance is returned each time, so a caller's additions or removals
            // are seen by every later reader of this object.
            get { return listing; }
        }
    }
}
