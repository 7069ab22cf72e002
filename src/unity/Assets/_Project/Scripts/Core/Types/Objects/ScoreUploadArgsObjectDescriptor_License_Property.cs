/*
 * Maps the License member of ScoreUploadArgs, of type Veldetro.Core.Songs.License, onto the
 * generic property-descriptor interface. The constructor names it "License" and "license" and
 * marks it settable. Both accessors cast the incoming object to ScoreUploadArgs and throw if it is
 * anything else.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Property Descriptor for ScoreUploadArgs.License
    /// </summary>
    public class ScoreUploadArgsObjectDescriptor_License_Property : ZPropertyDescriptor
    {

        public ScoreUploadArgsObjectDescriptor_License_Property(IZTypeMap typeMap) : base(typeMap, "License", "license", typeof(Veldetro.Core.Songs.License), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).License;
        }

        /// <summary>
        /// This uses a direct cast rather than as, so a value of the wrong type throws
        /// InvalidCastException instead of being stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).License = (Veldetro.Core.Songs.License)val;
        }


    }
}
