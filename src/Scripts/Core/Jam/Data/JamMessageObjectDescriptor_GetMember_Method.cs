using System;
using System.Collections.Generic;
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
    /// Represents the API-level definition of the JamMessage.GetMember method.
    /// </summary>
    public class JamMessageObjectDescriptor_GetMember_Method : ZMethodDescriptor
    {
        /// <summary>
        /// Instantiates a new JamMessageObjectDescriptor_GetMember_Method.
        /// </summary>
        /// <param name="typeMap">The type map to which this method descriptor should belong.</param>
        public JamMessageObjectDescriptor_GetMember_Method(IZTypeMap typeMap)
            : base(typeMap,
                   "GetMember",
                   ApiExecutionType.Query,
                   new List<ZParameterDescriptor>(),
                   typeof(IZResult<JamMember>),
                   new HashSet<string>() { null },
                   null,
                   true)
        {

        }

        /// <inheritdoc/>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            JamMessage value = (o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage");
            return value.GetMember();
        }
    }
}
