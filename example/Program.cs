/*
 * Runs an MVC app whose Index action renders the Hello view component with the bound model; the
 * component picks its view path from that model and passes application id, user id and language as
 * a tuple.
 */
using GALREVAN.Framework.MvcModules;
using Microsoft.AspNetCore.Mvc;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
// A missing section falls back to a default instance, so the singleton always resolves.
builder.Services.AddSingleton(builder.Configuration.GetSection("TenantSettings").Get<TenantSettings>() ?? new());
var app = builder.Build();
app.MapDefaultControllerRoute();
app.Run();

public class HomeController : Controller
{
    public IActionResult Index(HelloModel model) => ViewComponent("Hello", new { model });
}

public class HelloModel : IModuleViewModel
{
    public string? ModulePath { get; set; }
}

public class HelloViewComponent(TenantSettings tenantSettings) : BaseViewComponent(tenantSettings)
{
    public override string ModuleName => "Hello";
    public override string DefaultView => "Default.cshtml";
    public IViewComponentResult Invoke(HelloModel model) =>
        View(GetViewPath(model, ModuleName, DefaultView), (GetApplicationId(), GetUserId(), GetLanguage()));
}
