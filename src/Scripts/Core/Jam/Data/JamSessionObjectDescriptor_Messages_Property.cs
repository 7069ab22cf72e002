/*
 * Exposes the JamSession.Messages list of JamMessage objects to the API as a settable property. It
 * declares the property as a parent-to-child relation whose children refer back through a member
 * named Session.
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
    /// Represents the API-level definition of the JamSession.Messages property.
    /// </summary>
    public class JamSessionObjectDescriptor_Messages_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Instantiates a new JamSessionObjectDescriptor_Messages_Property.
        /// </summary>
        /// <param name="typeMap">The type map to which this property descriptor should belong.</param>
        public JamSessionObjectDescriptor_Messages_Property(IZTypeMap typeMap)
            : base(typeMap,
                   "Messages",
                   "messages",
                   typeof(List<JamMessage>),
                   null,
                   new HashSet<string>(),
                   null,
                   false)
        {
            // Writes go through SetValue, which replaces the whole list reference rather than
            // merging into the existing list.
            IsSettable = true;
            // Gives the name of the member on each child JamMessage that refers back to its
            // session.
            ChildPropertyName = "Session";
            // Sets the delete behaviour of this child relation to ApiDeleteBehavior.Cascade.
            ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }

        /// <inheritdoc/>
        public override object GetValue(object o)
        {
            JamSession value = (o as JamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JamSession");
            return value.Messages;
        }

        /// <inheritdoc/>
        public override void SetValue(object o, object val)
        {
            JamSession value = (o as JamSession) ?? throw new NullReferenceException($"{o.GetType()} is not a JamSession");
            // A value that is not a List<JamMessage>, such as an array of messages, becomes null
            // through the as-cast and leaves the session with no list.
            value.Messages = val as List<JamMessage>;
        }
    }
}
