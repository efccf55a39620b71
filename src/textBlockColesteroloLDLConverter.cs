/*
 * Estimates LDL as total cholesterol minus HDL minus a fifth of triglycerides, from three bound
 * values parsed with it-IT formatting. The text result is returned only when it is positive and
 * triglycerides lie strictly between 0 and 400; otherwise null is returned.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media.Animation;

namespace Quick_Dislipidemie_2 {
    public class textBlockColesteroloLDLConverter : IMultiValueConverter {
        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture) {
            CultureInfo info = new CultureInfo("it-IT");

            String HDL = values[0].ToString();
            String COL = values[1].ToString();
            String TRIG = values[2].ToString();

            Double hdl = 0;
            Double col = 0;
            Double trig = 0;
            Double ldl = 0;

            // The && chain stops at the first failed parse, and any failure returns null.
            if ((Double.TryParse(HDL, NumberStyles.Float, info.NumberFormat, out hdl) && Double.TryParse(COL, NumberStyles.Float, info.NumberFormat, out col) && Double.TryParse(TRIG, NumberStyles.Float, info.NumberFormat, out trig))) {
                // Example: total 200, HDL 50 and triglycerides 150 give 200 - 50 - 30 = 120.
                ldl = Math.Round(col - hdl - (trig / 5), 2);
                if ((ldl > 0) && (trig > 0) && (trig < 400)) {
                    return ldl.ToString();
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
