using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Data;

namespace Veldetro.Core.Files;

/// <summary>
/// What a stored file and each of its versions have: content checksum, size, type, dimensions and captions.
/// </summary>
public abstract class DataFileBase : ModelId, ICreatedAt
{
    /// <summary>
    /// Path under which the file is served.
    /// </summary>
    [NotMapped, JsonIgnore]
    public virtual string HostedPath => Id;

    [NotMapped, JsonIgnore]
    public string Url => "/" + HostedPath;

    [MaxLength(64)]
    public string Checksum { get; set; }

    public long Size { get; set; }

    [MaxLength(128)]
    public string MimeType { get; set; }

    [MaxLength(64)]
    public string Title { get; set; }

    [MaxLength(160)]
    public string Caption { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    public DateTime CreatedAt { get; set; }

    public void CopyFrom(DataFileBase other)
    {
        Checksum = other.Checksum;
        Size = other.Size;
        MimeType = other.MimeType;
        Title = other.Title;
        Caption = other.Caption;
        Width = other.Width;
        Height = other.Height;
        CreatedAt = other.CreatedAt;
    }
}
