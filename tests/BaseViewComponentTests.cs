/*
 * Tests the lookups a view component inherits from BaseViewComponent by wrapping it in a small
 * Module subclass that exposes each protected helper as a property. Make builds that module over a
 * DefaultHttpContext carrying the given claims and X-ApplicationId cookie, with tenant settings
 * holding the given root id and default language.
 */
using System.Reflection;
using System.Security.Claims;
using GALREVAN.Framework.Constants.Constants;
using GALREVAN.Framework.MvcModules;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Xunit;

public class BaseViewComponentTests
{
    class Module(TenantSettings tenantSettings) : BaseViewComponent(tenantSettings), IModuleViewModel
    {
        public string? ModulePath { get; set; }
        public Guid AppId => GetApplicationId();
        public Guid? UserId => GetUserId();
        public string Language => GetLanguage();
        public string Path => GetViewPath(this, "M", "Default.cshtml");
    }

    static Module Make(Guid rootAppId = default, string? language = null, string? cookie = null, Claim[]? claims = null)
    {
        var context = new DefaultHttpContext { User = new(new ClaimsIdentity(claims)) };
        // A null cookie still sends the header with an empty value, and the tests expect AppId to
        // fall back to the tenant root in that case.
        context.Request.Headers.Cookie = "X-ApplicationId=" + cookie;
        return new(new() { RootAppId = rootAppId, LanguageDefault = language })
        {
            ViewComponentContext = new() { ViewContext = new() { HttpContext = context } }
        };
    }

    [Fact]
    public void ApplicationId_CookieThenTenantSettingsThenConstant()
    {
        Guid cookie = Guid.NewGuid(), root = Guid.NewGuid();
        Assert.Equal(cookie, Make(root, cookie: cookie.ToString()).AppId);
        Assert.Equal(root, Make(root).AppId);
        // An unparsable cookie with no root id set falls through to the framework constant.
        Assert.Equal(AppConstants.RootAppId, Make(cookie: "x").AppId);
    }

    [Fact]
    public void UserId_FromUserIdClaimElseNull()
    {
        var id = Guid.NewGuid();
        Assert.Equal(id, Make(claims: [new(ClaimConstants.USER_ID, id.ToString())]).UserId);
        Assert.Null(Make(claims: [new("other", id.ToString())]).UserId);
        Assert.Null(Make(claims: [new(ClaimConstants.USER_ID, "x")]).UserId);
    }

    [Fact]
    public void Language_LanguageDefaultElseViVn()
    {
        Assert.Equal("en-US", Make(language: "en-US").Language);
        Assert.Equal("vi-VN", Make().Language);
    }

    [Fact]
    public void ViewPath_DefaultViewModuleFolderOrGivenPath()
    {
        var module = Make();
        Assert.Equal("~/Views/PortalModules/M/Default.cshtml", module.Path);
        module.ModulePath = "Other";
        Assert.Equal("~/Views/PortalModules/M/Other.cshtml", module.Path);
        // A value like Views/Y is taken as a full path, and only the extension is appended.
        module.ModulePath = "Views/Y";
        Assert.Equal("Views/Y.cshtml", module.Path);
    }

    /// <summary>
    /// Checks that MVC's discovery conventions do not register the base class as a view component
    /// on its own.
    /// </summary>
    [Fact]
    public void BaseViewComponent_IsNotAViewComponent() =>
        Assert.False(ViewComponentConventions.IsComponent(typeof(BaseViewComponent).GetTypeInfo()));
}
