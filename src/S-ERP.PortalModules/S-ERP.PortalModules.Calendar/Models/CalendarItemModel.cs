/*
 * Flattened event fields sent as each element of the controller's month list.
 */
namespace GALREVAN.PortalModules.Calendar.Models;
public class CalendarItemModel
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}
