using System;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;

namespace Veldetro.Core.Meta;

/// <summary>
/// An IP address a request came from (the address is the Id).
/// </summary>
[Table("IpAddresses")]
public class IpAddress : ModelId, ICreatedAt
{
    public DateTime CreatedAt { get; set; }
}
