namespace GALREVAN.Framework.Constants.Constants;

/// <summary>Tên các claim</summary>
public static class ClaimConstants
{
    /// <summary>Claim chứa UserId</summary>
    public const string USER_ID = "UserId";
}
