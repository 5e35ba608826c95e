using System.Security.Claims;

namespace GALREVAN.Framework.Business;

/// <summary>
/// Tiện ích đọc Claims
/// </summary>
public static class ClaimExtensions
{
    /// <summary>
    /// Lấy Guid từ claim đầu tiên có kiểu claimType (null nếu không có)
    /// </summary>
    public static Guid? GetGuidClaim(this IEnumerable<Claim>? claims, string claimType)
    {
        var value = claims?.FirstOrDefault(c => c.Type == claimType)?.Value;
        return value == null ? null : Guid.Parse(value);
    }
}
