/*
 * Optional time window and sort key; null fields apply no filter.
 */
namespace GALREVAN.BaseCalendar.Business.Model;
public class CalendarQueryModel
{
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
    public string? Sort { get; set; }
}
