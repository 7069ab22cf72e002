/*
 * Maps the CLR int type to the name "Int32" for both output and input, passing true as the second
 * flag and loading no members.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    public class Int32ObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        public Int32ObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Int32", "Int32", typeof(int), false, true, ((byte)(0))) {
                }
    }
}
#pragma warning restore
