/*
 * Registers ScoreKey with the IZ type map. ScoreKeyObjectDescriptor passes the names ScoreKey and
 * ScoreKeyInput and the CLR type to ZObjectDescriptor, then loads one ZPropertyDescriptor per
 * member. Each property descriptor reaches its member through an as-cast on the target and throws
 * NullReferenceException naming the runtime type when handed anything else. KeySig, the beat
 * values, Id and the string ids are visible both ways, and Discriminator is hidden only on output.
 * KeySignature, ScorePart, ScorePartScore, KeyId, ItemId, Uuid, the event dictionaries, Log and
 * Context are hidden on both input and output.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using System.Collections.Immutable;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Xml.MusicXml;
using MessagePack;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// The constructor is the whole job of this class. It builds 18 property descriptors from the
    /// same typeMap and hands each to LoadProperty.
    /// </summary>
    public class ScoreKeyObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public ScoreKeyObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScoreKey", "ScoreKeyInput", typeof(Veldetro.Core.Songs.Scores.Changes.ScoreKey), false, false, 0)
        {
            // KeySig and KeySignature are the only two descriptors loaded here that are not
            // flagged IsInherited. Every one from Discriminator through Context is.
            LoadProperty(new ScoreKeyObjectDescriptor_KeySig_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_KeySignature_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ScoreKeyObjectDescriptor_Context_Property(typeMap));
        }

    }

    /// <summary>
    /// KeySig is a ushort with default 0, settable and not flagged as ignored. The KeySignature
    /// object below, by contrast, is hidden on both input and output.
    /// </summary>
    public class ScoreKeyObjectDescriptor_KeySig_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_KeySig_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeySig", "keySig", typeof(ushort), (object)0, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
        }

        /// <summary>
        /// Throws NullReferenceException naming the actual type when o is not a ScoreKey, or when o
        /// is null, because GetType is then called on null.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).KeySig;
        }

        /// <summary>
        /// The (ushort) cast unboxes, so val must be a boxed ushort. A boxed int such as 5 throws
        /// InvalidCastException, and null throws NullReferenceException. This is unlike the
        /// as-casts used for reference-typed members, which store null instead.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).KeySig = (ushort)val;
        }

    }

    /// <summary>
    /// Holds the KeySignature object with a null default. It is settable but hidden on both input
    /// and output, so only code using this descriptor directly can read or assign it.
    /// </summary>
    public class ScoreKeyObjectDescriptor_KeySignature_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_KeySignature_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeySignature", "keySignature", typeof(Veldetro.Core.Songs.Scores.Signatures.KeySignature), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).KeySignature;
        }

        /// <summary>
        /// A value that is not a KeySignature is stored as null rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).KeySignature = val as Veldetro.Core.Songs.Scores.Signatures.KeySignature;
        }

    }

    /// <summary>
    /// Discriminator is the only descriptor in this namespace flagged as ignored for output but not
    /// for input. It is a settable string marked inherited.
    /// </summary>
    public class ScoreKeyObjectDescriptor_Discriminator_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_Discriminator_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Discriminator;
        }

        /// <summary>
        /// (string)val is a reference cast: null passes through, while a non-string such as a boxed
        /// long throws InvalidCastException instead of silently becoming null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Discriminator = (string)val;
        }

    }

    /// <summary>
    /// BeatNumber is a long with default 0, settable, and visible on input and output.
    /// </summary>
    public class ScoreKeyObjectDescriptor_BeatNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), (object)0, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).BeatNumber;
        }

        /// <summary>
        /// Unboxing with (long) needs a boxed long. A boxed int 4 throws InvalidCastException, and
        /// a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).BeatNumber = (long)val;
        }

    }

    /// <summary>
    /// BeatDuration has the same long type, default and flags as BeatNumber.
    /// </summary>
    public class ScoreKeyObjectDescriptor_BeatDuration_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_BeatDuration_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), (object)0, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).BeatDuration;
        }

        /// <summary>
        /// Same unboxing rule as BeatNumber: only a boxed long is accepted, and anything else
        /// throws.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).BeatDuration = (long)val;
        }

    }

    /// <summary>
    /// Id is a settable long with default 0, exposed both ways and marked inherited.
    /// </summary>
    public class ScoreKeyObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), (object)0, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Id;
        }

        /// <summary>
        /// (long)val throws on null or on any boxed type other than long, such as a boxed int.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Id = (long)val;
        }

    }

    /// <summary>
    /// ScorePartId, ScorePartScoreId and ParentUuid are the three descriptors whose tag set holds
    /// the entry Full. Each is a settable string that is not ignored in either direction.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ScorePartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { "Full" }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartId;
        }

        /// <summary>
        /// A null val is stored as is; a non-string throws InvalidCastException from the reference
        /// cast.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartId = (string)val;
        }

    }

    /// <summary>
    /// The ScorePart reference is hidden on input and output, while the string ScorePartId above is
    /// visible both ways. It can still be read and assigned through this descriptor.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ScorePart_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ScorePart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePart;
        }

        /// <summary>
        /// A value that is not a ScorePart becomes null through the as-cast.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
        }

    }

    /// <summary>
    /// Another Full-tagged settable string, visible on input and output and marked inherited.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { "Full" }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartScoreId;
        }

        /// <summary>
        /// As with the other string setters, null is kept and a non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartScoreId = (string)val;
        }

    }

    /// <summary>
    /// ScorePartScore is typed Score and, like ScorePart, is settable but hidden in both
    /// directions, while its string counterpart ScorePartScoreId stays visible.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartScore;
        }

        /// <summary>
        /// A value that is not a Score is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
        }

    }

    /// <summary>
    /// ParentUuid is the third Full-tagged string. It is settable, visible, and marked inherited.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ParentUuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ParentUuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { "Full" }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ParentUuid;
        }

        /// <summary>
        /// The reference cast lets null through and throws InvalidCastException for non-string
        /// values.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ParentUuid = (string)val;
        }

    }

    /// <summary>
    /// KeyId is the only descriptor in this namespace whose last base-constructor argument is true.
    /// It is read-only, with no SetValue override, and hidden on input and output.
    /// </summary>
    public class ScoreKeyObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Returns KeyId from the ScoreKey and throws NullReferenceException naming the type for
        /// any other object.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).KeyId;
        }

    }

    /// <summary>
    /// ItemId is a long with default 0 that can only be read here and is hidden in both directions.
    /// </summary>
    public class ScoreKeyObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(long), (object)0, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// A boxed long comes back from GetValue, so callers must unbox it as long.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).ItemId;
        }

    }

    /// <summary>
    /// Uuid is read-only through this descriptor and hidden on input and output, in contrast to the
    /// settable ParentUuid string.
    /// </summary>
    public class ScoreKeyObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Returns Uuid, or throws NullReferenceException naming the type when o is not a ScoreKey.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Uuid;
        }

    }

    /// <summary>
    /// EventProperties is a Dictionary&lt;string, object&gt; that is readable only. GetValue hands
    /// back the dictionary held by the key, and there is no setter.
    /// </summary>
    public class ScoreKeyObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).EventProperties;
        }

    }

    /// <summary>
    /// EventTags has the same dictionary type and flags as EventProperties.
    /// </summary>
    public class ScoreKeyObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).EventTags;
        }

    }

    /// <summary>
    /// Exposes the key's IZLogger for reading only, and keeps it out of input and output.
    /// </summary>
    public class ScoreKeyObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Log;
        }

    }

    /// <summary>
    /// Context is settable yet hidden on input and output, the same combination as on the
    /// ScoreImport Context descriptor.
    /// </summary>
    public class ScoreKeyObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreKeyObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Context;
        }

        /// <summary>
        /// Anything that is not an IZContext, including null, leaves Context null instead of
        /// throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Changes.ScoreKey ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreKey", o.GetType()))).Context = val as IZ.Core.Contexts.IZContext;
        }

    }

}
