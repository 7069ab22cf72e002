/*
 * Describes members of the Credits type so the IZ type map can reach them by name, using one
 * property descriptor class per member and one method descriptor for GetArtistCredits. Each
 * property class casts the incoming object to Credits and reads, or sometimes assigns, a single
 * member. The ArtistCredits descriptor also links its list of CreditTo entries to the Credits
 * member on each entry and records a cascade delete behavior. The method descriptor wraps a
 * parameterless call whose declared result is an IZResult of a CreditTo array.
 */
using System;
using Veldetro.Core.Songs.SongCredits;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// This is the first of the primary-artist string pair. Both strings pass true as the last
    /// constructor argument, as do Score, ScoreId and KeyId.
    /// </summary>
    public class CreditsObjectDescriptor_PrimaryArtistSlug_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_PrimaryArtistSlug_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "PrimaryArtistSlug", "primaryArtistSlug", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // Every descriptor here uses the same guard. A non-Credits o throws
            // NullReferenceException naming its type, and a null o throws from o.GetType() while
            // that message is built.
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).PrimaryArtistSlug;
        }

        /// <summary>
        /// (System.String)val keeps null as null and throws InvalidCastException for any non-string
        /// value.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).PrimaryArtistSlug = (System.String)val;
        }
    }

    public class CreditsObjectDescriptor_PrimaryArtistName_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_PrimaryArtistName_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "PrimaryArtistName", "primaryArtistName", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).PrimaryArtistName;
        }

        /// <summary>
        /// Same string rule as PrimaryArtistSlug: null is stored and other types throw.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).PrimaryArtistName = (System.String)val;
        }
    }

    /// <summary>
    /// Describes the list of CreditTo entries held by a Credits object; it is the only descriptor
    /// here with child settings.
    /// </summary>
    public class CreditsObjectDescriptor_ArtistCredits_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The name set holds "ArtistCredits" through nameof, the same single entry the
        /// GetArtistCredits method descriptor passes.
        /// </summary>
        public CreditsObjectDescriptor_ArtistCredits_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "ArtistCredits", "artistCredits", typeof(System.Collections.Generic.List<CreditTo>), null, new System.Collections.Generic.HashSet<string>() { nameof(Credits.ArtistCredits) }, null, false)
        {
            IsSettable = true;
            // Names the Credits-typed member on each CreditTo element; "Credits" matches the
            // Credits property that CreditToObjectDescriptor registers.
            ChildPropertyName = "Credits";
            // The delete behavior recorded for these CreditTo children is
            // ApiDeleteBehavior.Cascade.
            ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).ArtistCredits;
        }

        /// <summary>
        /// val as List&lt;CreditTo&gt; yields null for anything else, such as a CreditTo[] array or
        /// another collection type, so such a value clears ArtistCredits instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).ArtistCredits = val as System.Collections.Generic.List<CreditTo>;
        }
    }

    /// <summary>
    /// This is a reference to a Score from Veldetro.Core.Songs.Scores; ScoreId is described
    /// separately as a string.
    /// </summary>
    public class CreditsObjectDescriptor_Score_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_Score_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Score", "score", typeof(Veldetro.Core.Songs.Scores.Score), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Score;
        }

        /// <summary>
        /// val as Score: a mistyped value becomes null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Score = val as Veldetro.Core.Songs.Scores.Score;
        }
    }

    public class CreditsObjectDescriptor_ScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_ScoreId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "ScoreId", "scoreId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).ScoreId;
        }

        /// <summary>
        /// A null val stores null and a non-string val throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).ScoreId = (System.String)val;
        }
    }

    public class CreditsObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsSettable = true;
            // Id is writable even though it is marked IsInherited; among the inherited members
            // only Context is also writable.
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Id;
        }

        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Id = (System.String)val;
        }
    }

    /// <summary>
    /// KeyId through Log repeat the CreditTo pattern: inherited, ignored for input and output, and
    /// with no setter.
    /// </summary>
    public class CreditsObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).KeyId;
        }
    }

    public class CreditsObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).ItemId;
        }
    }

    public class CreditsObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Uuid;
        }
    }

    public class CreditsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).EventProperties;
        }
    }

    public class CreditsObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).EventTags;
        }
    }

    public class CreditsObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Log;
        }
    }

    public class CreditsObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditsObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // As with CreditTo, Context is ignored for input and output yet settable.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Context;
        }

        /// <summary>
        /// val as IZContext: a value that is not a context becomes null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    /// <summary>
    /// Exposes Credits.GetArtistCredits as a Query with an empty parameter list and a declared
    /// return type of IZResult&lt;CreditTo[]&gt;.
    /// </summary>
    public class CreditsObjectDescriptor_GetArtistCredits_Method : IZ.Core.Api.Types.ZMethodDescriptor
    {
        public CreditsObjectDescriptor_GetArtistCredits_Method(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "GetArtistCredits", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<CreditTo[]>), new System.Collections.Generic.HashSet<string>() { nameof(Credits.ArtistCredits) }, null, false)
        {
        }

        /// <summary>
        /// Both context and args are ignored because the call takes no arguments. Whatever
        /// GetArtistCredits returns is passed back as object without unwrapping.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return (o as Credits ?? throw new NullReferenceException($"{o.GetType()} is not a Credits")).GetArtistCredits();
        }
    }
}
