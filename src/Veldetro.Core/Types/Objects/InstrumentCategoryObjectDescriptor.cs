/*
 * Registers the InstrumentCategory type with the API type map, passing InstrumentCategory as both
 * names and loading no properties.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class InstrumentCategoryObjectDescriptor : ZObjectDescriptor
{
    public InstrumentCategoryObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "InstrumentCategory", "InstrumentCategory", typeof(Veldetro.Core.Songs.InstrumentCategory), false, true, 0)
    {
    }
}
