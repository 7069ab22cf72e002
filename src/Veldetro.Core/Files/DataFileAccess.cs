namespace Veldetro.Core.Files;

/// <summary>
/// Who may read a data file, in increasing openness.
/// </summary>
public enum DataFileAccess
{
    OwnerAdmin = 0,
    PublicRead,
}
