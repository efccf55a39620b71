/*
 * Turns seven multi-bound inputs (sesso, the diab and fuma flags, ETA, PAS, COLT and MEDIPA) into
 * a percentage class label such as "sotto 5%" or "20-30%" through a hard-coded lookup table.
 * Convert parses all seven values. It returns an empty string when required text fields are blank,
 * and "Non Valutabile" when MEDIPA is true. Otherwise it descends a fixed tree of sesso, then
 * diab, then fuma, then an eta band, and last a grid of four pas bands by five colt bands, where
 * the first matching cell returns its label. Input that reaches no cell falls out to "Non
 * Valutabile", and ConvertBack is unsupported.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Quick_Dislipidemie_2 {
    public class textBlockCalcoloRCVCartaCuoreISSConverter : IMultiValueConverter {

        /// <summary>
        /// Every path returns a string: "" for blank input, a grid label, or "Non Valutabile".
        /// targetType, parameter and culture are never read.
        /// </summary>
        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture) {

            // values[0], values[3], values[4] and values[5] are cast directly, so each must be a
            // string or null; a boxed number or any other type makes the cast throw
            // InvalidCastException. The other three go through ToString, so a bound bool works
            // there, but they must not be null.
            String sesso = (String)values[0];
            String diab = values[1].ToString();
            String fuma = values[2].ToString();
            String ETA = (String)values[3];
            String PAS = (String)values[4];
            String COLT = (String)values[5];
            String MEDIPA = values[6].ToString();

            Boolean ed = false;
            Boolean fd = false;

            UInt32 eta = 0;
            UInt32 pas = 0;
            Double colt = 0;

            Boolean pa = false;

            // Boolean.TryParse accepts "True" or "False" in any letter case, which is what
            // ToString of a bound bool yields. Anything else, such as "1" or "", fails and writes
            // false, which routes that flag into the flag-off branches of the table.
            Boolean.TryParse(diab, out ed);
            Boolean.TryParse(fuma, out fd);
            // UInt32.TryParse rejects null, empty, negative or fractional text such as "-5" or
            // "45.5" and writes 0. An eta or pas of 0 matches no band, so such input ends as "Non
            // Valutabile" unless the blank check below returns first.
            UInt32.TryParse(ETA, out eta);
            UInt32.TryParse(PAS, out pas);
            // colt is parsed as a Double with the current culture, so its decimal separator
            // follows the machine settings. Fractional values are kept, and they matter at the
            // band edges below.
            Double.TryParse(COLT, out colt);
            Boolean.TryParse(MEDIPA, out pa);
          

            // && binds tighter than ||, so this reads: PAS empty, or COLT empty, or all three
            // flags false with ETA empty. Only String.Empty matches, so a null PAS or COLT passes,
            // parses to 0 and later ends as "Non Valutabile". This runs before MEDIPA is
            // considered. Example: PAS "140", COLT "200", ETA "" and diab true skip this return,
            // leave eta 0 and end as "Non Valutabile".
            if (PAS == String.Empty || COLT == String.Empty || pa == false && ed == false && fd == false && ETA == String.Empty) {
                return "";
            }
            else {

                // Past the blank check, every path returns a non-empty label: either a grid cell's
                // text or "Non Valutabile".
                if (pa == false) {  


                    // sesso must equal "M" or "F" exactly, by ordinal case-sensitive comparison;
                    // "m" or null enters neither block. Example: M, diab and fuma true, ETA 45,
                    // PAS 140 and COLT 300 reach the 130-149 row of the first eta block and return
                    // 10-15%.
                    if (sesso == "M") {
                        // The ed == false block below is a separate if, not an else, but ed never
                        // changes, so exactly one of the two runs.
                        if (ed == true) {
                            // If no cell in this fuma-true subtree matches, control passes the fd
                            // == false test, the ed == false test and the sesso == "F" test, all
                            // false here, and reaches the final return.
                            if (fd == true) {
                                // Each eta block tests four pas bands (90-129, 130-149, 150-169,
                                // 170-200) against five colt bands (130-173, 174-212, 213-251,
                                // 252-290, 291-320), with neighbouring colt bands of equal label
                                // joined into one range. In every block the ranges partition the
                                // grid, so the order of the ifs does not change the result and
                                // each integer pair inside it returns once. eta under 40 matches
                                // no block. Here pas 90-129 gives sotto 5% up to colt 212, 5-10%
                                // up to 290, then 10-15%; 130-149 gives 5-10% up to 290, then
                                // 10-15%.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        // colt is a Double, so a value such as 212.5 lies between
                                        // 212 and 213 and misses both ranges. The same holds at
                                        // every band edge in the table, and such input ends as
                                        // "Non Valutabile".
                                        if (colt >= 130 && colt <= 212) {
                                            return "sotto 5%";
                                        }
                                        if (colt >= 213 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    // The 150-169 row gives 5-10% up to colt 212, 10-15% up to
                                    // 290, then 15-20%. The 170-200 row gives 10-15% up to 251,
                                    // 15-20% up to 290, then 20-30%. Example: eta 45, pas 160,
                                    // colt 250 passes the earlier pas tests without returning and
                                    // gets 10-15%.
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "5-10%";
                                        }
                                        if (colt >= 213 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    // This completes the 90-129 row begun at the top of the block.
                                    // Rows are not kept together, so a cell may sit anywhere in
                                    // its block as long as its range overlaps no other.
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                }

                                // M with diab and fuma, eta 50-59. pas 90-129 gives 10-15% up to
                                // colt 290, then 20-30%. 130-149 gives 10-15% up to 212, 15-20% up
                                // to 290, then 20-30%. 150-169 gives 15-20% up to 212, 20-30% up
                                // to 290, then oltre 30%. 170-200 gives 20-30% up to 251, then
                                // oltre 30%. Example: eta 55, pas 145, colt 250 returns 15-20%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }


                                // eta 60 and over has no upper bound, so any larger value still
                                // uses this block. pas 90-129 gives 20-30% up to colt 251, then
                                // oltre 30%. 130-149 gives 20-30% up to 212, then oltre 30%.
                                // Example: eta 80, pas 125, colt 260 returns oltre 30%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 213 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    // One test spans both upper pas bands, 150-200, because every
                                    // colt from 130 to 320 returns oltre 30% in both rows.
                                    if (pas >= 150 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }
                            }

                            // fuma false with diab true. This branch also receives any fuma text
                            // that did not parse as a boolean.
                            if (fd == false) {
                                // M with diab only, eta 40-49. pas 90-129 gives sotto 5% up to
                                // colt 290, then 5-10%. 130-149 gives sotto 5% up to 251, then
                                // 5-10%. 150-169 gives 5-10% up to 290, then 10-15%. 170-200 gives
                                // 5-10% up to 251, 10-15% up to 290, then 15-20%. Example: pas
                                // 135, colt 260 returns 5-10%.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                }

                                // M with diab only, eta 50-59. pas 90-129 gives 5-10% up to colt
                                // 290, then 10-15%. 130-149 gives 5-10% up to 212, 10-15% up to
                                // 290, then 15-20%. 150-169 gives 10-15% up to 251, 15-20% up to
                                // 290, then 20-30%. 170-200 gives 15-20% up to 251, 20-30% up to
                                // 290, then oltre 30%. Example: pas 155, colt 300 returns 20-30%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }

                                // M with diab only, eta 60 and over. pas 90-129 gives 10-15% up to
                                // colt 212, 15-20% up to 251, then 20-30%. 130-149 gives 15-20% up
                                // to 212, 20-30% up to 290, then oltre 30%. 150-169 gives 20-30%
                                // up to 212, then oltre 30%. 170-200 is oltre 30% for the whole
                                // colt range. Example: eta 70, pas 120, colt 230 returns 15-20%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 213 && colt <= 251) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 213 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }
                            }
                        }



                        // diab false, which includes diab text that failed to parse. Together with
                        // the block above, this covers all four diab/fuma combinations for sesso
                        // M.
                        if (ed == false) {
                            // fuma true with diab false. Its fuma-false counterpart follows after
                            // the three eta blocks.
                            if (fd == true) {
                                // M with fuma only, eta 40-49. pas 90-129 gives sotto 5% up to
                                // colt 290, then 5-10%. 130-149 gives sotto 5% up to 251, then
                                // 5-10%. 150-169 gives sotto 5% up to 173, 5-10% up to 290, then
                                // 10-15%. 170-200 gives 5-10% up to 290, then 15-20%. Example: pas
                                // 160, colt 180 returns 5-10%.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 174 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                }

                                // M with fuma only, eta 50-59. pas 90-129 gives 5-10% up to colt
                                // 290, then 10-15%. 130-149 gives 5-10% up to 251, 10-15% up to
                                // 290, then 15-20%. 150-169 gives 10-15% up to 251, 15-20% up to
                                // 290, then 20-30%. 170-200 uses all five colt bands: 10-15% up to
                                // 173, 15-20% up to 251, 20-30% up to 290, then oltre 30%.
                                // Example: pas 180, colt 200 returns 15-20%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 174 && colt <= 251) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }


                                // M with fuma only, eta 60 and over. pas 90-129 gives 10-15% up to
                                // colt 212, 15-20% up to 290, then 20-30%. 130-149 gives 15-20% up
                                // to 212, 20-30% up to 290, then oltre 30%. 150-169 gives 20-30%
                                // up to 251, then oltre 30%. 170-200 is oltre 30% throughout.
                                // Example: pas 100, colt 250 returns 15-20%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }
                            }
                            // Neither diab nor fuma for sesso M. This also catches both flags
                            // failing to parse.
                            if (fd == false) {
                                // M with no flags, eta 40-49. pas 90-129 is sotto 5% across the
                                // whole colt range. 130-149 and 150-169 each give sotto 5% up to
                                // colt 290, then 5-10%. 170-200 gives sotto 5% up to 212, then
                                // 5-10%. Example: pas 175, colt 220 returns 5-10%.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 213 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }

                                }

                                // M with no flags, eta 50-59. pas 90-129 gives sotto 5% up to colt
                                // 251, then 5-10%. 130-149 gives sotto 5% up to 173, 5-10% up to
                                // 290, then 10-15%. 150-169 gives 5-10% up to 251, 10-15% up to
                                // 290, then 15-20%. 170-200 gives 5-10% up to 212, 10-15% up to
                                // 290, then 20-30%. Example: pas 130, colt 174 returns 5-10%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 174 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                }

                                // M with no flags, eta 60 and over. pas 90-129 gives 5-10% up to
                                // colt 212, 10-15% up to 290, then 15-20%. 130-149 gives 10-15% up
                                // to 251, 15-20% up to 290, then 20-30%. 150-169 gives 10-15% up
                                // to 173, 15-20% up to 251, 20-30% up to 290, then oltre 30%.
                                // 170-200 gives 15-20% up to 173, 20-30% up to 290, then oltre
                                // 30%. Example: pas 165 with colt 173 returns 10-15%, and with
                                // colt 174 returns 15-20%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 174 && colt <= 251) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 174 && colt <= 290) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The F block has the same shape as the M block but its own cell labels. It is
                    // a separate if, and since sesso cannot equal both strings, at most one of the
                    // two blocks runs.
                    if (sesso == "F") {
                        // diab true for sesso F.
                        if (ed == true) {
                            // Both flags set for sesso F. A cell miss here drops through the
                            // remaining false tests to the final return.
                            if (fd == true) {
                                // F with diab and fuma, eta 40-49. The pas bands 90-169 are sotto
                                // 5% for every colt from 130 to 320, and 170-200 is 5-10%
                                // throughout, so within range only pas decides the label. Example:
                                // pas 185, colt 140 returns 5-10%.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }

                                }

                                // F with diab and fuma, eta 50-59. pas 90-129 gives sotto 5% up to
                                // colt 290, then 5-10%. 130-149 is 5-10% throughout. 150-169 gives
                                // 5-10% up to 290, then 10-15%. 170-200 gives 10-15% up to 290,
                                // then 15-20%. Example: pas 150, colt 300 returns 10-15%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                }

                                // F with diab and fuma, eta 60 and over. pas 90-129 gives 5-10% up
                                // to colt 173, then 10-15%. 130-149 gives 10-15% up to 290, then
                                // 15-20%. 150-169 gives 15-20% up to 251, then 20-30%. 170-200
                                // gives 20-30% up to 251, then oltre 30%. Example: eta 65, pas
                                // 110, colt 174 returns 10-15%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 174 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "20-30%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "oltre 30%";
                                        }
                                    }
                                }
                            }

                            // diab true but fuma false for sesso F, including fuma text that did
                            // not parse.
                            if (fd == false) {
                                // F with diab only, eta 40-49. All four pas bands are sotto 5%
                                // across the whole colt range, so any pas from 90 to 200 with an
                                // integer colt from 130 to 320 returns that label.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                }

                                // F with diab only, eta 50-59. pas 90-129 and 130-149 are sotto 5%
                                // throughout. 150-169 gives sotto 5% up to colt 290, then 5-10%.
                                // 170-200 is 5-10% throughout. Example: pas 160, colt 295 returns
                                // 5-10%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                }

                                // F with diab only, eta 60 and over. pas 90-129 gives sotto 5% up
                                // to colt 173, then 5-10%. 130-149 is 5-10% throughout. 150-169
                                // gives 5-10% up to 212, then 10-15%. 170-200 gives 10-15% up to
                                // 212, 15-20% up to 290, then 20-30%. Example: pas 200, colt 213
                                // returns 15-20%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 173) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 174 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 213 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 213 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                }
                            }
                        }

                        // diab false for sesso F, which includes diab text that did not parse.
                        if (ed == false) {
                            // fuma true with diab false for sesso F.
                            if (fd == true) {
                                // F with fuma only, eta 40-49. All four pas bands return sotto 5%
                                // for every colt band from 130 to 320.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                }

                                // F with fuma only, eta 50-59. pas 90-129 and 130-149 are sotto 5%
                                // throughout. 150-169 gives sotto 5% up to colt 212, then 5-10%.
                                // 170-200 gives 5-10% up to 290, then 10-15%. Example: pas 169,
                                // colt 213 returns 5-10%.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 212) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 213 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                }

                                // F with fuma only, eta 60 and over. pas 90-129 is 5-10%
                                // throughout. 130-149 gives 5-10% up to colt 290, then 10-15%.
                                // 150-169 gives 10-15% up to 290, then 15-20%. 170-200 gives
                                // 15-20% up to 290, then 20-30%. Example: pas 140, colt 291
                                // returns 10-15%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "10-15%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "15-20%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "20-30%";
                                        }
                                    }
                                }
                            }

                            // Neither flag for sesso F, the last branch of the table. A miss here
                            // leaves every block and reaches the final return.
                            if (fd == false) {
                                // F with no flags, eta 40-49. Every cell is sotto 5%, as in the F
                                // eta 40-49 blocks where exactly one flag is set.
                                if (eta >= 40 && eta <= 49) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                }

                                // F with no flags, eta 50-59. The pas bands 90-169 are sotto 5%
                                // throughout. 170-200 gives sotto 5% up to colt 290, then 5-10%.
                                // Example: pas 190 with colt 320 returns 5-10%, while colt 320.5
                                // matches nothing.
                                if (eta >= 50 && eta <= 59) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                }

                                // F with no flags, eta 60 and over. pas 90-129 is sotto 5%
                                // throughout. 130-149 gives sotto 5% up to colt 290, then 5-10%.
                                // 150-169 is 5-10% throughout. 170-200 gives 5-10% up to 251, then
                                // 10-15%. Example: eta 62, pas 150, colt 131 returns 5-10%.
                                if (eta >= 60) {
                                    if (pas >= 90 && pas <= 129) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 130 && colt <= 290) {
                                            return "sotto 5%";
                                        }
                                    }
                                    if (pas >= 130 && pas <= 149) {
                                        if (colt >= 291 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 150 && pas <= 169) {
                                        if (colt >= 130 && colt <= 320) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 130 && colt <= 251) {
                                            return "5-10%";
                                        }
                                    }
                                    if (pas >= 170 && pas <= 200) {
                                        if (colt >= 252 && colt <= 320) {
                                            return "10-15%";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //**** PTRATTATI
                else {
                    // A true MEDIPA never reaches the grid, even when the other values would fit a
                    // cell.
                    return "Non Valutabile";
                }
            }
            // Reached when no cell matched. This happens when sesso is neither "M" nor "F", eta is
            // under 40 (including 0 from a blank or failed parse), pas is outside 90-200, colt is
            // outside 130-320, or colt is fractional between two bands. Example: sesso M with diab
            // and fuma true, ETA 35, PAS 120 and COLT 200 pass every test above without returning
            // and land here.
            return "Non Valutabile";
        }

        /// <summary>
        /// Conversion runs one way only; a TwoWay binding that pushes a label back gets
        /// NotSupportedException.
        /// </summary>
        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }

    }
}
