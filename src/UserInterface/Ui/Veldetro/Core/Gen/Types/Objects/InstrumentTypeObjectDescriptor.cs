/*
 * Registers InstrumentType with the type map under one name for both output and input, passing
 * true as the second flag and loading no properties or methods.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    public class InstrumentTypeObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        public InstrumentTypeObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "InstrumentType", "InstrumentType", typeof(global::Veldetro.Core.Songs.InstrumentType), false, true, ((byte)(0))) {
                }
    }
}
#pragma warning restore
