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
    /// Represents the API-level definition of the JamMessage.GetSession method.
    /// </summary>
    public class JamMessageObjectDescriptor_GetSession_Method : ZMethodDescriptor
    {
        /// <summary>
        /// Instantiates a new JamMessageObjectDescriptor_GetSession_Method.
        /// </summary>
        /// <param name="typeMap">The type map to which this method descriptor should belong.</param>
        public JamMessageObjectDescriptor_GetSession_Method(IZTypeMap typeMap)
            : base(typeMap,
                   "GetSession",
                   ApiExecutionType.Query,
                   new List<ZParameterDescriptor>(),
                   typeof(IZResult<JamSession>),
                   new HashSet<string>() { null },
                   null,
                   false)
        {

        }

        /// <inheritdoc/>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            JamMessage value = (o as JamMessage) ?? throw new NullReferenceException($"{o.GetType()} is not a JamMessage");
            return value.GetSession();
        }
    }
}
