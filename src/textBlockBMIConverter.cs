/*
 * Computes a body-mass index for a WPF multi-binding from a weight and a height in centimetres.
 * Both are parsed with it-IT formatting, so a comma is the decimal separator, and the result is
 * returned as text.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Quick_Dislipidemie_2 {
    public class textBlockBMIConverter : IMultiValueConverter {

        public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture) {
            CultureInfo info = new CultureInfo("it-IT");

            String pesokg = values[0].ToString();
            String altezzacm = values[1].ToString();

            Double peso = 0;
            Double altezza = 0;
            Double bmi = 0;

            Double.TryParse(pesokg, NumberStyles.Float, info.NumberFormat, out peso);
            Double.TryParse(altezzacm, NumberStyles.Float, info.NumberFormat, out altezza);

            // An unparsable or zero height leaves altezza at 0, so null is returned instead of
            // dividing by zero.
            if (altezza != 0) {
                // Height is turned into metres before squaring. For example, 70 and 175 give 70 /
                // (1.75 * 1.75) = 22.857..., which is rounded to 22.86 and printed with the
                // current culture.
                bmi = Math.Round((peso / ((altezza / 100) * (altezza / 100))), 2);
                return bmi.ToString();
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
