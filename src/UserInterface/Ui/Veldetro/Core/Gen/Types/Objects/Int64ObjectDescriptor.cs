/*
 * Maps the CLR long type to the name "Int64" for both output and input, passing true as the second
 * flag and loading no members.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    public class Int64ObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        public Int64ObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Int64", "Int64", typeof(long), false, true, ((byte)(0))) {
                }
    }
}
#pragma warning restore
