namespace GALREVAN.Framework.MvcModules;

/// <summary>ViewModel của module</summary>
public interface IModuleViewModel
{
    /// <summary>Đường dẫn view của module</summary>
    string? ModulePath { get; set; }
}
