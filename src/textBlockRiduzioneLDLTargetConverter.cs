/*
 * Computes the percentage drop from a baseline LDL value to a treated one, both parsed with the
 * current culture. The result is returned as text rounded to two decimals, or null.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media.Animation;

namespace Quick_Dislipidemie_2 {
    public class textBlockRiduzioneLDLTargetConverter : IMultiValueConverter {
        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture) {

            String ldlBaseline = values[0].ToString();
            String ldlTrattato = values[1].ToString();

            Double ldlb = 0;
            Double ldlt = 0;

            Double riduz = 0;

            Double.TryParse(ldlBaseline, out ldlb);
            Double.TryParse(ldlTrattato, out ldlt);

            // Requiring ldlb above 0 keeps the division defined, and a failed parse leaves 0,
            // which also returns null.
            if (ldlb > 0 && ldlt > 0) {
                // Example: baseline 160 and treated 100 give 60 / 160 * 100 = 37.5. A treated
                // value at or above baseline gives 0 or less, and so null.
                riduz = Math.Round(((ldlb - ldlt) / ldlb * 100), 2);
                if (riduz > 0) {
                    return riduz.ToString();
                }
                else {
                    return null;
                }

            }
            else {
                return null;
            }

        }

        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
