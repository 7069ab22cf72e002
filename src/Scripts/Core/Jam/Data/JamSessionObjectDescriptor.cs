/*
 * Describes the JamSession type to the API layer. The base ZObjectDescriptor receives the type
 * map, the names JamSession and JamSessionInput, and the CLR type. The constructor then attaches
 * nineteen property descriptors and three method descriptors. Each attached descriptor, such as
 * ClosedAt and Messages, casts the incoming object to JamSession and reads or writes one member.
 * This class adds no fields of its own.
 */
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
    /// Represents the API-level definition of the JamSession type.
    /// </summary>
    public class JamSessionObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Instantiates a new JamSessionObjectDescriptor.
        /// </summary>
        /// <param name="typeMap">The type map to which this object descriptor should belong.</param>
        public JamSessionObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap,
                   "JamSession",
                   "JamSessionInput",
                   typeof(JamSession),
                   false,
                   false)
        {
            // Every property descriptor is built with the same typeMap this object descriptor
            // received, so they all belong to one map. The first group covers the session's key,
            // host, membership lists, messages and links.
            LoadProperty(new JamSessionObjectDescriptor_Key_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Host_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_HostId_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Members_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Guests_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Messages_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Links_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_OpenedAt_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_ClosedAt_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new JamSessionObjectDescriptor_Context_Property(typeMap));
            // Methods are loaded after all properties and go through LoadMethod rather than
            // LoadProperty. Like the JamMessage GetMember and GetSession descriptors, they are run
            // through Invoke instead of through GetValue and SetValue.
            LoadMethod(new JamSessionObjectDescriptor_GetHost_Method(typeMap));
            LoadMethod(new JamSessionObjectDescriptor_GetGuests_Method(typeMap));
            LoadMethod(new JamSessionObjectDescriptor_GetLinks_Method(typeMap));
        }
    }
}
