using System;
using System.ComponentModel.DataAnnotations;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Coins;
using Veldetro.Core.Files;

namespace Veldetro.Core.Types.Objects
{
  /// <summary>
  /// This class describes Byte objects and properties and methods thereof.
  /// </summary>
	public class ByteObjectDescriptor : ZObjectDescriptor
  {
    public ByteObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "Byte", "Byte", typeof(byte), false, true, default)
    {
    }
	}
}
