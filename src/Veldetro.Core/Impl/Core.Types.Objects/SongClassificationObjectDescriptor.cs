/*
 * Registers the SongClassification type with the type map, passing "SongClassification" as both
 * name arguments and loading no properties or methods.
 */
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongClassificationObjectDescriptor : ZObjectDescriptor
    {
        public SongClassificationObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SongClassification", "SongClassification", typeof(Veldetro.Core.Songs.SongClassification), false, true, 0)
        {
        }
    }
}
