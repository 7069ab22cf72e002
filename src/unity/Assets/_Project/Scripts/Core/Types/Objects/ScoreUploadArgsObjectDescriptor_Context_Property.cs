/*
 * Describes the Context member of ScoreUploadArgs, typed as IZContext, for the type map. Unlike
 * the plain data properties next to it, the constructor flags it as ignored on both input and
 * output and as inherited, while still marking it settable.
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
    /// Property Descriptor for ScoreUploadArgs.Context
    /// </summary>
    public class ScoreUploadArgsObjectDescriptor_Context_Property : ZPropertyDescriptor
    {

        public ScoreUploadArgsObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        /// <summary>
        /// Fails with NullReferenceException when o is null or is not a ScoreUploadArgs, naming the
        /// actual type in the second case.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).Context;
        }

        /// <summary>
        /// The as cast turns a value of any other type into null instead of throwing, so a wrong
        /// value silently clears Context.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).Context = (val as IZContext);
        }


    }
}
