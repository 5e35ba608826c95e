namespace GALREVAN.Framework.MvcModules;

/// <summary>
/// Settings cho tenant/multi-tenancy support.
/// DEPRECATED: Dùng TenantSettings thay thế.
/// </summary>
[Obsolete("Use TenantSettings instead.")]
public class TenantSetting : TenantSettings;
