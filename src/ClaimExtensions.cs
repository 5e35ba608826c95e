using System.Security.Claims;

namespace GALREVAN.Framework.Business;

/// <summary>Tiện ích cho Claims</summary>
public static class ClaimExtensions
{
    /// <summary>Guid của claim đầu tiên có kiểu claimType, null nếu không có</summary>
    public static Guid? GetGuidClaim(this IEnumerable<Claim>? claims, string claimType) =>
        claims?.FirstOrDefault(c => c.Type == claimType)?.Value is { } value ? Guid.Parse(value) : null;
}
