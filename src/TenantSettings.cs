namespace GALREVAN.Framework.MvcModules;

/// <summary>Settings cho tenant</summary>
public class TenantSettings
{
    /// <summary>ApplicationId gốc</summary>
    public Guid RootAppId { get; set; }

    /// <summary>Ngôn ngữ mặc định</summary>
    public string? LanguageDefault { get; set; }
}
