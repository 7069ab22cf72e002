/*
 * Maps the CLR short type to the name "Int16" for both output and input, passing true as the
 * second flag and loading no members.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    public class Int16ObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        public Int16ObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Int16", "Int16", typeof(short), false, true, ((byte)(0))) {
                }
    }
}
#pragma warning restore
