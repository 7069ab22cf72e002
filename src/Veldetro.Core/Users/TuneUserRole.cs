using IZ.Core.Auth;

namespace Veldetro.Core.Users
{
    /// <summary>
    /// The roles of this product, as levels of <see cref="ZUserRole"/> (compared with <c>TuneUser.Role</c>).
    /// </summary>
    public static class TuneUserRole
    {
        public const ZUserRole Member = ZUserRole.Unconfirmed;
        public const ZUserRole Dev = ZUserRole.Admin;
    }
}
