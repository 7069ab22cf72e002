/*
 * Describes JoinedJamSession to the API under the names JoinedJamSession and
 * JoinedJamSessionInput. It registers seven property descriptors and no method descriptors. The
 * type carries a Member of type JamMember and a Session.
 */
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
    /// Represents the API-level definition of the JoinedJamSession type.
    /// </summary>
    public class JoinedJamSessionObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Instantiates a new JoinedJamSessionObjectDescriptor.
        /// </summary>
        /// <param name="typeMap">The type map to which this object descriptor should belong.</param>
        public JoinedJamSessionObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap,
                   "JoinedJamSession",
                   "JoinedJamSessionInput",
                   typeof(JoinedJamSession),
                   false,
                   false)
        {
            // Member and Session come first and are the only members here specific to this type.
            // Uuid, EventProperties, EventTags, Log and Context repeat the last members loaded for
            // JamSession.
            LoadProperty(new JoinedJamSessionObjectDescriptor_Member_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_Session_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new JoinedJamSessionObjectDescriptor_Context_Property(typeMap));
        }
    }
}
