namespace GALREVAN.Framework.MvcModules;

/// <summary>
/// Settings cho tenant/multi-tenancy support.
/// </summary>
public class TenantSettings
{
    /// <summary>
    /// ApplicationId gốc của tenant
    /// </summary>
    public Guid RootAppId { get; set; }

    /// <summary>
    /// Ngôn ngữ mặc định
    /// </summary>
    public string? LanguageDefault { get; set; }
}
