/*
 * Answers a POST with the events of one requested month as JSON. The month's first and last
 * seconds bound a service query, and each event is reduced to a flat item. The items are nested
 * under string keys for year and month.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using GALREVAN.PortalModules.Calendar.Models;
using GALREVAN.Framework.MvcModules;
using GALREVAN.Framework.MvcModules.Controllers;
using GALREVAN.BaseCalendar.Business;
using GALREVAN.BaseCalendar.Entities;
using GALREVAN.BaseCalendar.Business.Model;
using Microsoft.Extensions.Configuration;

namespace GALREVAN.PortalModules.Calendar.Controller;
public class CalendarController : BaseMvcController
{
    private readonly ICalendarService _calendarService;
    private readonly IConfiguration _configuration;
    public CalendarController(TenantSettings tenantSettings, ICalendarService calendarService, IConfiguration configuration) : base(tenantSettings)
    {
        _calendarService = calendarService;
        _configuration = configuration;
    }

    [HttpPost]
    public async Task<IActionResult> GetCalendars([FromBody] CalendarFilterModel filterModel)
    {
        Guid appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);

        // Month outside 1 to 12 makes the DateTime constructor throw; Year 2024, Month 2 spans Feb
        // 1 00:00:00 to Feb 29 23:59:59.
        DateTime startDate = new DateTime(filterModel.Year, filterModel.Month, 1);
        DateTime endDate = new DateTime(filterModel.Year, filterModel.Month, DateTime.DaysInMonth(filterModel.Year, filterModel.Month), 23, 59, 59);

        // Call the service to get calendar events
        var events = await _calendarService.GetAllAsync(appId, new CalendarQueryModel { StartTime = startDate, EndTime = endDate, Sort = "-EndTime" });
        // Group events by year and month
        var groupedEvents = new Dictionary<string, Dictionary<string, List<object>>>();
        // Keys use plain ToString, so March is "3", not "03".
        string year = filterModel.Year.ToString();
        string month = filterModel.Month.ToString();

        if (!groupedEvents.ContainsKey(year))
        {
            groupedEvents[year] = new Dictionary<string, List<object>>();
        }
        if (!groupedEvents[year].ContainsKey(month))
        {
            groupedEvents[year][month] = new List<object>();
        }
        // Overwrites the empty list made above with the mapped items; Cast<object> fits them into
        // the dictionary's List<object> type.
        groupedEvents[year][month] = events.Content.Select(calendar => new CalendarItemModel
        {
            Id = calendar.Id,
            Title = calendar.Title,
            Description = calendar.Description,
            StartTime = calendar.StartTime,
            EndTime = calendar.EndTime,
        }).Cast<object>().ToList();

        // Serialized shape for the example: {"2024": {"2": [ {Id, Title, Description, StartTime,
        // EndTime}, ... ]}}.
        return Json(groupedEvents);
    }
}
