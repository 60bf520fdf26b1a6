/*
 * Builds the portal host with MVC controllers with views, Razor Pages, one shared TenantSettings
 * and scoped services created once per request. It then maps Razor Pages and the default
 * controller route and runs.
 */
using GALREVAN.BaseCalendar.Business;
using GALREVAN.BaseCategory.Business;
using GALREVAN.FileManagementService.Business;
using GALREVAN.Framework.MvcModules;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddRazorPages();
builder.Services.AddSingleton<TenantSettings>();
builder.Services.AddScoped<ICalendarService, CalendarService>();
builder.Services.AddScoped<INodeService, NodeService>();
builder.Services.AddScoped<IFileService, FileService>();
builder.Services.AddScoped<IBaseCategoryService, BaseCategoryService>();

var app = builder.Build();
app.MapRazorPages();
app.MapDefaultControllerRoute();
app.Run();
