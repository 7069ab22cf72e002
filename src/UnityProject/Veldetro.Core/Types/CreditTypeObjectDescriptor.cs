/*
 * Registers CreditType under the same name twice and loads no properties or methods.
 */
using Veldetro.Core.Songs.SongCredits;

namespace Veldetro.Core.Types.Objects
{
    public class CreditTypeObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public CreditTypeObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "CreditType", "CreditType", typeof(CreditType), false, true, 0)
        {
        }
    }
}
