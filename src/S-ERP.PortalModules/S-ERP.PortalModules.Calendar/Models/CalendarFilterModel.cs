/*
 * Carries the year and month whose events the controller returns.
 */
namespace GALREVAN.PortalModules.Calendar.Models;
public class CalendarFilterModel
{
    public int Year { get; set; }
    public int Month { get; set; }
    public string? Id { get; set; } = null;
}
