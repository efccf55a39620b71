/*
 * Calendar subclass that turns each change of its selected dates into a bubbling
 * DateSelectionChanged routed event, carrying the removed and added dates as lists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
    public delegate void DateSelectionChangedEventHandler(object sender, DateSelectionChangedEventArgs e);

    /// <summary>
    /// WPF's Calendar raising DateSelectionChanged with the removed and added dates whenever its
    /// selection changes.
    /// </summary>
    public class MonthCalendar : Calendar
    {
        public static readonly RoutedEvent DateSelectionChangedEvent
                       = EventManager.RegisterRoutedEvent("DateSelectionChanged",
                                                          RoutingStrategy.Bubble,
                                                          typeof(DateSelectionChangedEventHandler),
                                                          typeof(MonthCalendar));

        public event DateSelectionChangedEventHandler DateSelectionChanged
        {
            add { AddHandler(DateSelectionChangedEvent, value); }
            remove { RemoveHandler(DateSelectionChangedEvent, value); }
        }

        protected override void OnSelectedDatesChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDatesChanged(e);
            // Base runs first, so the Calendar's own SelectedDatesChanged handlers run before this
            // event. OfType keeps only DateTime items and ToList copies them, so handlers get
            // lists that later selection changes don't alter.
            RaiseEvent(new DateSelectionChangedEventArgs(e.RemovedItems.OfType<DateTime>().ToList(), e.AddedItems.OfType<DateTime>().ToList()));
        }
    }
}
