/*
 * Each test starts an in-memory portal host whose configuration carries test events, then checks
 * either the JSON from /Calendar/GetCalendars or the HTML of the start page.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace GALREVAN.PortalModules.Calendar.Tests;
public class CalendarTests
{
    private const string ApplicationId = "0d9e8f7a-6b5c-4d3e-8f2a-1b0c9d8e7f6a";

    /// <summary>
    /// Each tuple becomes indexed CalendarEvents:{i} keys, which configuration binding turns into a
    /// list. Times use the sortable "s" format so they parse back into DateTime values.
    /// </summary>
    private static HttpClient Portal(params (string Title, DateTime Start, DateTime End, string ApplicationId)[] events)
    {
        return new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
        {
            builder.UseSetting("ApiSettings:ApplicationId", ApplicationId);
            for (int i = 0; i < events.Length; i++)
            {
                builder.UseSetting($"CalendarEvents:{i}:ApplicationId", events[i].ApplicationId);
                builder.UseSetting($"CalendarEvents:{i}:Title", events[i].Title);
                builder.UseSetting($"CalendarEvents:{i}:StartTime", events[i].Start.ToString("s"));
                builder.UseSetting($"CalendarEvents:{i}:EndTime", events[i].End.ToString("s"));
            }
        }).CreateClient();
    }

    /// <summary>
    /// Overlap ends on March 1, so it still counts for March. April falls outside the month and
    /// Other has a different application id. Latest end first gives Late (Mar 31 18:00), then Early
    /// (Mar 3), then Overlap (Mar 1).
    /// </summary>
    [Fact]
    public async Task GetCalendarsReturnsTheMonthsEventsOfTheApplicationLatestEndFirst()
    {
        var client = Portal(
            ("Early", new(2027, 3, 2), new(2027, 3, 3), ApplicationId),
            ("Overlap", new(2027, 2, 27), new(2027, 3, 1), ApplicationId),
            ("Late", new(2027, 3, 20), new(2027, 3, 31, 18, 0, 0), ApplicationId),
            ("April", new(2027, 4, 1), new(2027, 4, 2), ApplicationId),
            ("Other", new(2027, 3, 5), new(2027, 3, 6), Guid.NewGuid().ToString()));

        var response = await client.PostAsJsonAsync("/Calendar/GetCalendars", new { Year = 2027, Month = 3 });
        var json = await response.Content.ReadFromJsonAsync<JsonElement>();

        // The response is keyed by year, then by month, and titles appear under the camel-case
        // "title" name.
        Assert.Equal(["Late", "Early", "Overlap"], json.GetProperty("2027").GetProperty("3").EnumerateArray().Select(x => x.GetProperty("title").GetString()));
    }

    [Fact]
    public async Task StartPageShowsTheMonthOfTheLatestUpcomingEvent()
    {
        // The first day of the month two months ahead, so a run in May puts LaterFirst on July 2
        // and LaterLast on July 6.
        var later = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(2);
        var client = Portal(
            ("ThisMonth", DateTime.Now, DateTime.Now, ApplicationId),
            ("LaterFirst", later.AddDays(1), later.AddDays(2), ApplicationId),
            ("LaterLast", later.AddDays(5), later.AddDays(6), ApplicationId));

        var page = await client.GetStringAsync("/");

        Assert.Contains("<h2>LaterLast</h2>", page);
        Assert.Contains("LaterFirst", page);
        Assert.DoesNotContain("ThisMonth", page);
    }

    [Fact]
    public async Task StartPageFallsBackToTheCurrentMonthWhenNoEventIsUpcoming()
    {
        // The event ends on the second day of last month, so no event is upcoming and the page
        // must show no event heading.
        var lastMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
        var client = Portal(("Past", lastMonth, lastMonth.AddDays(1), ApplicationId));

        var page = await client.GetStringAsync("/");

        Assert.DoesNotContain("Past", page);
        Assert.DoesNotContain("<h2>", page);
    }
}
