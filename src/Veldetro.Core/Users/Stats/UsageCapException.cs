using System;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Users.Stats;

/// <summary>
/// Thrown when a user has reached a usage cap (see <see cref="TuneUserStats.EnsureDailyCap"/>).
/// </summary>
public class UsageCapException : ZException
{
    public UsageCapException(IZContext context, string message, Exception innerException = null)
        : base(context, message, innerException)
    {
        Reason = "UsageCap";
    }
}
