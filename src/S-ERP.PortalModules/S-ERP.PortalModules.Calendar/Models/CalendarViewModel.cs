/*
 * Holds the displayed month's events and the latest-ending one, or null.
 */
using GALREVAN.BaseCalendar.Entities;

namespace GALREVAN.PortalModules.Calendar.Models;
public class CalendarViewModel
{
    public List<CalendarEvent> ListCalendar { get; set; }
    public CalendarEvent LastestCalendar { get; set; }
}
