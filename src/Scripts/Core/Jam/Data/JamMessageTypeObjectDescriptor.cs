using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using MessagePack;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Represents the API-level definition of the JamMessageType enum.
    /// </summary>
    public class JamMessageTypeObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Instantiates a new JamMessageTypeObjectDescriptor.
        /// </summary>
        /// <param name="typeMap">The type map to which this object descriptor should belong.</param>
        public JamMessageTypeObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap,
                   "JamMessageType",
                   "JamMessageType",
                   typeof(JamMessageType),
                   false,
                   true)
        {

        }
    }
}
