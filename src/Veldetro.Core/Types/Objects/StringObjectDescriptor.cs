/*
 * Registers System.String under the name "String" for both names, with no property or method
 * descriptors loaded.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class StringObjectDescriptor : ZObjectDescriptor
{
    public StringObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "String", "String", typeof(System.String), false, true, 0)
    {
    }
}
