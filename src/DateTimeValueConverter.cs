/*
 * Converts between DateTime values and text for WPF data binding. Each value is formatted with the
 * binding culture's short date pattern, and text is parsed back with that same culture's date
 * format.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Quick_Dislipidemie_2 {
    public sealed class DateTimeValueConverter : IValueConverter {
        public Object Convert( Object value,
                               Type targetType,
                               Object parameter,
                               CultureInfo culture ) {
            if( culture == null ) {
                throw new ArgumentNullException( "culture" );
            }

            DateTimeFormatInfo info = culture.DateTimeFormat;

            if( info == null ) {
                throw new ArgumentNullException( "culture.DateTimeFormat" );
            }

            // Any value that is not a DateTime, including null, yields an empty string, so the
            // bound control shows blank instead of failing.
            if( value != null && value is DateTime ) {
                return ((DateTime)value).ToString( info.ShortDatePattern, info );
            }

            return String.Empty;
        }

        /// <summary>
        /// Parses a date string using the date format of the given culture
        /// </summary>
        public Object ConvertBack( Object value,
                                   Type targetType,
                                   Object parameter,
                                   CultureInfo culture ) {
            if( culture == null ) {
                throw new ArgumentNullException( "culture" );
            }

            // Input that is not a string, including null, returns null. A string that the culture
            // cannot parse makes DateTime.Parse throw FormatException, which is not caught here.
            if( value != null && value is string ) {
                return DateTime.Parse( ((string)value), culture.DateTimeFormat );
            }

            return null;
        }
    }
}
