using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using MessagePack;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Represents the API-level definition of the JamSession.GetHost method.
    /// </summary>
    public class JamSessionObjectDescriptor_GetHost_Method : ZMethodDescriptor
    {
        /// <summary>
        /// Instantiates a new JamSessionObjectDescriptor_GetHost_Method.
        /// </summary>
        /// <param name="typeMap">The type map to which this method descriptor should belong.</param>
        public JamSessionObjectDescriptor_GetHost_Method(IZTypeMap typeMap)
            : base(typeMap,
                   "GetHost",
                   ApiExecutionType.Query,
                   new List<ZParameterDescriptor>(),
                   typeof(IZResult<JamMember>),
                   new HashSet<string>() { null },
                   null,
                   false)
        {

        }

        /// <inheritdoc/>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // context and args go unused, so any arguments supplied are ignored. A null o fails in
            // o.GetType(), and other types fail with their name.
            JamSession value = (o as JamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JamSession");
            // The result of GetHost is returned as is, with no wrapping. It is declared to the API
            // as IZResult<JamMember>.
            return value.GetHost();
        }
    }
}
