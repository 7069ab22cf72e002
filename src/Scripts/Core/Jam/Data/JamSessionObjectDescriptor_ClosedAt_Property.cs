/*
 * Exposes JamSession.ClosedAt to the API as a readable and writable nullable DateTime, casting the
 * target object before each read or write.
 */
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
    /// Represents the API-level definition of the JamSession.ClosedAt property.
    /// </summary>
    public class JamSessionObjectDescriptor_ClosedAt_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Instantiates a new JamSessionObjectDescriptor_ClosedAt_Property.
        /// </summary>
        /// <param name="typeMap">The type map to which this property descriptor should belong.</param>
        public JamSessionObjectDescriptor_ClosedAt_Property(IZTypeMap typeMap)
            : base(typeMap,
                   "ClosedAt",
                   "closedAt",
                   typeof(DateTime?),
                   null,
                   new HashSet<string>(),
                   null,
                   true)
        {
            // Opens the property to writes through SetValue below.
            IsSettable = true;
        }

        /// <inheritdoc/>
        public override object GetValue(object o)
        {
            // Any object that is not a JamSession throws a NullReferenceException naming its
            // runtime type. A null o also ends in a NullReferenceException, raised by the GetType
            // call inside the message.
            JamSession value = (o as JamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JamSession");
            return value.ClosedAt;
        }

        /// <inheritdoc/>
        public override void SetValue(object o, object val)
        {
            JamSession value = (o as JamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JamSession");
            // The as-cast yields the DateTime for a boxed DateTime and null for null or any other
            // type, so passing a string clears ClosedAt rather than throwing.
            value.ClosedAt = val as DateTime?;
        }
    }
}
