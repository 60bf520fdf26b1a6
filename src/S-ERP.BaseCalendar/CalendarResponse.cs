/*
 * Wraps the calendar events that ICalendarService.GetAllAsync returns as one list.
 */
using GALREVAN.BaseCalendar.Entities;

namespace GALREVAN.BaseCalendar.Business.Model;
public class CalendarResponse
{
    public IEnumerable<CalendarEvent> Content { get; set; }
}
