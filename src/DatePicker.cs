/*
 * Value and SelectedDate mirror each other. A Value set through a binding is copied to
 * SelectedDate, and a date picked in the control is copied back to Value, which binds two-way by
 * default.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// WPF's DatePicker with a bindable Value kept in step with SelectedDate both ways.
    /// </summary>
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        public static readonly DependencyProperty ValueProperty
                       = DependencyProperty.Register("Value",
                                                     typeof(DateTime?),
                                                     typeof(DatePicker),
                                                     new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// SetCurrentValue changes SelectedDate without replacing any binding or local value on it.
        /// The copy back in OnSelectedDateChanged then sets Value to what it already holds, so the
        /// round trip stops there.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DatePicker)d).SetCurrentValue(SelectedDateProperty, (DateTime?)e.NewValue);
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            SetCurrentValue(ValueProperty, SelectedDate);
        }
    }
}
