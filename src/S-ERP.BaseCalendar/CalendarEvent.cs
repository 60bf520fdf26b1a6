/*
 * Calendar entry bound from configuration, owned by one application and spanning StartTime through
 * EndTime.
 */
namespace GALREVAN.BaseCalendar.Entities;
public class CalendarEvent
{
    public Guid Id { get; set; }
    public Guid ApplicationId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}
