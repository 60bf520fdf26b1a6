/*
 * Builds the calendar widget's model by first choosing which month to show and then loading that
 * month's events. An unfiltered query for the application's events finds the latest-ending event
 * that ends on or after the current month's start; if one exists, the window jumps to that event's
 * whole month. A second query fills the model's list and latest-event field, which a fixed Razor
 * view renders.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using GALREVAN.BaseCalendar.Business;
using GALREVAN.BaseCalendar.Business.Model;
using GALREVAN.BaseCalendar.Entities;
using GALREVAN.BaseCategory.Business;
using GALREVAN.FileManagementService.Business;
using GALREVAN.PortalModules.Calendar.Models;

namespace GALREVAN.PortalModules.Calendar.Components;
public class CalendarViewComponent : ViewComponent
{
    private readonly IConfiguration _configuration;
    private readonly INodeService _nodeService;
    private readonly IFileService _fileService;
    private readonly IBaseCategoryService _baseCategoryService;
    private readonly ICalendarService _calendarService;
    public CalendarViewComponent(IConfiguration configuration,
        INodeService nodeService,
        IFileService fileService,
        IBaseCategoryService baseCategoryService,
        ICalendarService calendarService)
    {
        _configuration = configuration;
        _nodeService = nodeService;
        _fileService = fileService;
        _baseCategoryService = baseCategoryService;
        _calendarService = calendarService;
    }

    public async Task<IViewComponentResult> InvokeAsync(string viewModelDefault)
    {
        // Guid.Parse throws when the ApplicationId setting is missing or is not a valid GUID.
        Guid appId = Guid.Parse(_configuration["ApiSettings:ApplicationId"]);
        // Get to day
        var today = DateTime.Now;
        // If no later event is found, the window below is used: from one second past midnight on
        // the 1st until one second before that time next month, e.g. March 1 00:00:01 to April 1
        // 00:00:00.
        DateTime startTime = new DateTime(today.Year, today.Month, 1, 0, 0, 1);
        DateTime endTime = startTime.AddMonths(1).AddSeconds(-1);

        // This query only locates the target month; its results are not shown.
        var response = await _calendarService.GetAllAsync(appId, new CalendarQueryModel());

        if (response.Content is not null)
        {
            var calendar = response.Content.Where(x => x.EndTime >= startTime).OrderByDescending(x => x.EndTime).FirstOrDefault();
            if (calendar is not null)
            {
                // Example: today in March with events ending May 2 and June 5 picks June 5, giving
                // June 1 00:00:00 to June 30 23:59:59.
                startTime = new DateTime(calendar.EndTime.Year, calendar.EndTime.Month, 1);
                endTime = new DateTime(calendar.EndTime.Year, calendar.EndTime.Month, DateTime.DaysInMonth(calendar.EndTime.Year, calendar.EndTime.Month), 23, 59, 59);
            }
        }

        var events = await _calendarService.GetAllAsync(appId, new CalendarQueryModel { StartTime = startTime, EndTime = endTime, Sort = "-EndTime" });

        var viewModel = new CalendarViewModel
        {
            ListCalendar = events.Content.Count() > 0 ? events.Content.ToList() : new List<CalendarEvent>(),
            LastestCalendar = events.Content.Count() > 0 ? events.Content.OrderByDescending(x => x.EndTime).FirstOrDefault() : null
        };

        return View("~/Views/PortalModules/Calendar/Calendar.cshtml", viewModel);
    }
}
