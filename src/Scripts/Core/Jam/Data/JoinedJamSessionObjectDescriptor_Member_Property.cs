/*
 * Exposes JoinedJamSession.Member, a JamMember, to the API as a readable and writable property,
 * checking the object's type before each access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using IZ.Core.Data.Attributes;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;
using MessagePack;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Represents the API-level definition of the JoinedJamSession.Member property.
    /// </summary>
    public class JoinedJamSessionObjectDescriptor_Member_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Instantiates a new JoinedJamSessionObjectDescriptor_Member_Property.
        /// </summary>
        /// <param name="typeMap">The type map to which this property descriptor should belong.</param>
        public JoinedJamSessionObjectDescriptor_Member_Property(IZTypeMap typeMap)
            : base(typeMap,
                   "Member",
                   "member",
                   typeof(JamMember),
                   null,
                   new HashSet<string>() { null },
                   null,
                   false)
        {
            // Permits API writes, which land in SetValue below.
            IsSettable = true;
        }

        /// <inheritdoc/>
        public override object GetValue(object o)
        {
            // Rejects any object other than a JoinedJamSession with a NullReferenceException that
            // names the received type.
            JoinedJamSession value = (o as JoinedJamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JoinedJamSession");
            return value.Member;
        }

        /// <inheritdoc/>
        public override void SetValue(object o, object val)
        {
            JoinedJamSession value = (o as JoinedJamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JoinedJamSession");
            // The as-cast keeps a JamMember or anything derived from it and turns every other
            // value, including null, into null, so a mismatched value clears Member.
            value.Member = val as JamMember;
        }
    }
}
