/*
 * Loads events from the CalendarEvents configuration section and keeps one application's events
 * that overlap the query window. It can then order them by a named property and returns them as an
 * already completed task.
 */
using System.Reflection;
using Microsoft.Extensions.Configuration;
using GALREVAN.BaseCalendar.Business.Model;
using GALREVAN.BaseCalendar.Entities;

namespace GALREVAN.BaseCalendar.Business;
public class CalendarService : ICalendarService
{
    private readonly IConfiguration _configuration;
    public CalendarService(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<CalendarResponse> GetAllAsync(Guid applicationId, CalendarQueryModel query)
    {
        // An event is kept when it ends at or after StartTime and starts at or before EndTime. A
        // missing section yields no events.
        var events = (_configuration.GetSection("CalendarEvents").Get<List<CalendarEvent>>() ?? new List<CalendarEvent>())
            .Where(x => x.ApplicationId == applicationId
                && (query.StartTime is null || x.EndTime >= query.StartTime)
                && (query.EndTime is null || x.StartTime <= query.EndTime));
        if (!string.IsNullOrEmpty(query.Sort))
        {
            // A Sort of "-endTime" matches EndTime without regard to case and sorts descending. An
            // unknown name keeps the configuration order.
            var property = typeof(CalendarEvent).GetProperty(query.Sort.TrimStart('-'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property is not null)
            {
                events = query.Sort.StartsWith('-') ? events.OrderByDescending(property.GetValue) : events.OrderBy(property.GetValue);
            }
        }
        return Task.FromResult(new CalendarResponse { Content = events.ToList() });
    }
}
