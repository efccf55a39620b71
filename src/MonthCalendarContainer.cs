/*
 * A ListBox whose entries display as MonthCalendarItem containers: items already of that type are
 * used directly, and any other item gets a new one.
 */
using System.Windows;
using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
    public class MonthCalendarContainer : ListBox
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is MonthCalendarItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new MonthCalendarItem();
        }
    }
}
