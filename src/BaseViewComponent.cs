using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Business;
using GALREVAN.Framework.Constants.Constants;

namespace GALREVAN.Framework.MvcModules;

/// <summary>
/// Base ViewComponent cho tất cả Module ViewComponents
/// Cung cấp các phương thức tiện ích dùng chung
/// </summary>
/// <remarks>
/// KHỞI TẠO:
/// public class XXXViewComponent : BaseViewComponent
/// {
///     public XXXViewComponent(TenantSettings tenantSettings) : base(tenantSettings) { }
/// }
/// </remarks>
public abstract class BaseViewComponent : ViewComponent
{
    /// <summary>
    /// Khởi tạo BaseViewComponent với TenantSettings
    /// </summary>
    public BaseViewComponent(TenantSettings tenantSettings)
    {
        TenantSettings = tenantSettings;
    }

    private TenantSettings TenantSettings { get; }

    /// <summary>
    /// Tên module
    /// </summary>
    public virtual string ModuleName { get; }

    /// <summary>
    /// Tên view mặc định
    /// </summary>
    public virtual string DefaultView { get; }

    /// <summary>
    /// Lấy ApplicationId từ Cookie hoặc TenantSettings
    /// </summary>
    protected virtual Guid GetApplicationId()
    {
        // Ưu tiên từ Cookie
        if (Request.Cookies.TryGetValue("X-ApplicationId", out var appIdStr) &&
            Guid.TryParse(appIdStr, out var appId))
        {
            // A cookie holding a parsable Guid overrides the tenant setting; an unparsable value
            // falls through to the tenant setting.
            return appId;
        }

        // Fallback: TenantSettings
        var tenantAppId = TenantSettings.RootAppId;
        // Guid.Empty counts as unset, so the constant is used instead.
        if (tenantAppId != Guid.Empty) return tenantAppId;

        // Fallback: Constants
        return AppConstants.RootAppId;
    }

    /// <summary>
    /// Lấy UserId từ User Claims (nullable)
    /// </summary>
    protected virtual Guid? GetUserId()
    {
        try
        {
            // Any exception from the claim lookup is returned as null.
            return (HttpContext?.User.Claims).GetGuidClaim(ClaimConstants.USER_ID);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Lấy ngôn ngữ hiện tại
    /// </summary>
    /// <remarks>
    /// TenantSettings.LanguageDefault là giá trị cấu hình
    /// "vi-VN" là fallback khi LanguageDefault null
    /// </remarks>
    protected virtual string GetLanguage()
    {
        return TenantSettings.LanguageDefault ?? "vi-VN";
    }

    /// <summary>
    /// Tạo view path từ ModulePath hoặc default
    /// </summary>
    protected virtual string GetViewPath<T>(T viewModel, string moduleName, string defaultView)
        where T : IModuleViewModel
    {
        if (!string.IsNullOrEmpty(viewModel.ModulePath))
        {
            // This writes back to viewModel.ModulePath, so the caller's model keeps the ".cshtml"
            // suffix afterwards; e.g. "Detail" becomes "Detail.cshtml".
            if (!viewModel.ModulePath.Contains(".cshtml"))
                viewModel.ModulePath += ".cshtml";

            // "Views/" anywhere in the path marks it as a full path, returned unchanged; otherwise
            // "Detail.cshtml" resolves to "~/Views/PortalModules/{moduleName}/Detail.cshtml".
            if (viewModel.ModulePath.Contains("Views/"))
                return viewModel.ModulePath;

            return $"~/Views/PortalModules/{moduleName}/{viewModel.ModulePath}";
        }

        // defaultView is used as given, with no ".cshtml" appended.
        return $"~/Views/PortalModules/{moduleName}/{defaultView}";
    }
}
