/*
 * Describes SignUpArgs from IZ.Core.Auth.Args to the type map under the names "SignUpArgs" and
 * "SignUpArgsInput". The constructor loads eight property descriptors, all built with the same
 * type map.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Object descriptor for SignUpArgs
    /// </summary>
    public class SignUpArgsObjectDescriptor : ZObjectDescriptor
    {
        public SignUpArgsObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "SignUpArgs", "SignUpArgsInput", typeof(IZ.Core.Auth.Args.SignUpArgs))
        {
            // Email, Username and Password are the three fields specific to sign-up; the remaining
            // five loads follow the shared Uuid, event, log and context set.
            LoadProperty(new SignUpArgsObjectDescriptor_Email_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_Username_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_Password_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new SignUpArgsObjectDescriptor_Context_Property(typeMap));


        }
    }
}
