/*
 * Contract for fetching one application's calendar events, filtered and sorted by query.
 */
using GALREVAN.BaseCalendar.Business.Model;

namespace GALREVAN.BaseCalendar.Business;
public interface ICalendarService
{
    Task<CalendarResponse> GetAllAsync(Guid applicationId, CalendarQueryModel query);
}
