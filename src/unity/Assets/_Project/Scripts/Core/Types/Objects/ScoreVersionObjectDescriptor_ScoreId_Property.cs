/*
 * Reads and writes ScoreVersion.ScoreId, a string, for code that holds the object only as object.
 * The constructor registers the names "ScoreId" and "scoreId" and marks the property settable.
 * Both accessors share the same cast-or-throw check on the target.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Property Descriptor for ScoreVersion.ScoreId
    /// </summary>
    public class ScoreVersionObjectDescriptor_ScoreId_Property : ZPropertyDescriptor
    {

        public ScoreVersionObjectDescriptor_ScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScoreId", "scoreId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.ScoreVersion ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreVersion")).ScoreId;
        }

        /// <summary>
        /// A null val is accepted; a non-string val throws InvalidCastException from the cast.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.ScoreVersion ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreVersion")).ScoreId = (string)val;
        }


    }
}
