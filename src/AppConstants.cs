namespace GALREVAN.Framework.Constants.Constants;

/// <summary>Hằng số ứng dụng</summary>
public static class AppConstants
{
    /// <summary>ApplicationId gốc mặc định</summary>
    public static readonly Guid RootAppId = new("00000000-0000-0000-0000-000000000001");
}
