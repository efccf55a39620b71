/*
 * Carries the dates added to and removed from a selection as a routed event argument. The internal
 * constructors tie it to MonthCalendar.DateSelectionChangedEvent, and it dispatches itself to a
 * typed handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Quick_Dislipidemie_2
{
public class DateSelectionChangedEventArgs : RoutedEventArgs
{
    private List<DateTime> _addedDates;

    private List<DateTime> _removedDates;

    public DateSelectionChangedEventArgs(RoutedEvent id, IList<DateTime> removedDates, IList<DateTime> addedDates)
    {
        if (removedDates == null)
        {
            throw new ArgumentNullException("removedDates");
        }
        if (addedDates == null)
        {
            throw new ArgumentNullException("addedDates");
        }
        base.RoutedEvent = id;
        // Copies both input lists, so later changes by the caller don't reach handlers.
        _removedDates = new List<DateTime>(removedDates);
        _addedDates = new List<DateTime>(addedDates);
    }

    internal DateSelectionChangedEventArgs(IList<DateTime> removedDates, IList<DateTime> addedDates)
        : this (MonthCalendar.DateSelectionChangedEvent, removedDates, addedDates)
    {
    }

    internal DateSelectionChangedEventArgs()
    {
        base.RoutedEvent = MonthCalendar.DateSelectionChangedEvent;
        // Starts with empty lists; because the getters return them directly, they can be filled
        // afterwards.
        _removedDates = new List<DateTime>(1);
        _addedDates = new List<DateTime>(1);
    }

    public IList<DateTime> RemovedDates
    {
        get { return _removedDates; } 
    }

    public IList<DateTime> AddedDates
    {
        get { return _addedDates; } 
    }

    protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
    {
        // A handler of any other delegate type makes this cast throw InvalidCastException.
        DateSelectionChangedEventHandler handler = (DateSelectionChangedEventHandler) genericHandler;
        handler(genericTarget, this);
    }
}
}
