using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace Quick_Dislipidemie_2 {
    /// <summary>
    /// Item of the month calendar list. Its default style is looked up by this type rather than by
    /// ListBoxItem.
    /// </summary>
    public class MonthCalendarItem : ListBoxItem {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MonthCalendarItem"/> class.
        /// </summary>
        public MonthCalendarItem() {
        }

        /// <summary>
        /// Static constructor to replace the default style
        /// </summary>
        static MonthCalendarItem() {
            DefaultStyleKeyProperty.OverrideMetadata( typeof( MonthCalendarItem ), new FrameworkPropertyMetadata( typeof( MonthCalendarItem ) ) );
        }
        #endregion

        #region Base Class Events handlers

        /// <summary>
        /// Left empty without calling the base handler, so a right click does not select the item.
        /// </summary>
        protected override void OnMouseRightButtonDown( MouseButtonEventArgs e ) {
        }
        #endregion
    }
}
