using IZ.Core.Auth;

namespace Veldetro.Core
{
    /// <summary>
    /// Role levels compared with a stored session's role.
    /// </summary>
    public static class UserRole
    {
        public const ZUserRole Member = Users.TuneUserRole.Member;
    }
}
