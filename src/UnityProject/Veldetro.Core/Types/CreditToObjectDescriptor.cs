/*
 * Describes the CreditTo type to the IZ type map so its members can be read and written by name
 * through generic object-typed calls. The object descriptor's constructor builds one property
 * descriptor per member and registers each with LoadProperty. Each property descriptor is a
 * separate class below: it casts the incoming object to CreditTo and reads, or sometimes assigns,
 * a single member. Members with no SetValue override can only be read through these descriptors,
 * and the bookkeeping members are also flagged as ignored for input and output.
 */
using System;
using Veldetro.Core.Songs.SongCredits;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Unlike the CreditType descriptor, this one passes two different names to the base
    /// ("CreditTo" and "CreditToInput"). It builds every member descriptor against the same typeMap
    /// it hands to the base.
    /// </summary>
    public class CreditToObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public CreditToObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "CreditTo", "CreditToInput", typeof(CreditTo), false, false, 0)
        {
            // The order is Type through DisplayName, then Credits and CreditsId, then the eight
            // members marked IsInherited, starting with Id. That is fifteen LoadProperty calls and
            // no LoadMethod. A descriptor class defined below but left out of this list is not
            // part of this descriptor.
            LoadProperty(new CreditToObjectDescriptor_Type_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Artist_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_ArtistId_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_DisplayName_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Credits_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_CreditsId_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new CreditToObjectDescriptor_Context_Property(typeMap));
        }
    }

    /// <summary>
    /// Exposes CreditTo.Type, typed as CreditType, under "Type" and its lower-camel-case form
    /// "type". Every property class here follows the same pairing, for example "ArtistId" with
    /// "artistId".
    /// </summary>
    public class CreditToObjectDescriptor_Type_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Type_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Type", "type", typeof(CreditType), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            // Marks the property writable, matching the SetValue override below; the read-only
            // descriptors further down set neither.
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // The as-cast plus throw-expression rejects any object that is not a CreditTo with a
            // NullReferenceException naming its runtime type. A null o also ends in a
            // NullReferenceException, but it is raised by o.GetType() while the message is being
            // built.
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Type;
        }

        /// <summary>
        /// (CreditType)val is an unboxing cast. A null val throws NullReferenceException and a
        /// boxed value of another type throws InvalidCastException, so the assignment never runs in
        /// either case.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Type = (CreditType)val;
        }
    }

    public class CreditToObjectDescriptor_Name_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Name_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Name", "name", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Name;
        }

        /// <summary>
        /// (System.String)val lets null through, so Name becomes null. A non-string val throws
        /// InvalidCastException rather than being converted to text.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Name = (System.String)val;
        }
    }

    /// <summary>
    /// Describes the Artist reference. It and ArtistId pass true as the last constructor argument,
    /// where Type, Name and the Credits pair pass false.
    /// </summary>
    public class CreditToObjectDescriptor_Artist_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Artist_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Artist", "artist", typeof(Artist), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Artist;
        }

        /// <summary>
        /// val as Artist turns a value of any other type into null instead of throwing, so a
        /// mistyped value silently clears Artist.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Artist = val as Artist;
        }
    }

    public class CreditToObjectDescriptor_ArtistId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_ArtistId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "ArtistId", "artistId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).ArtistId;
        }

        /// <summary>
        /// Same string-cast rule as Name: null is accepted, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).ArtistId = (System.String)val;
        }
    }

    /// <summary>
    /// DisplayName is read-only here: there is no SetValue override and IsSettable is never set.
    /// </summary>
    public class CreditToObjectDescriptor_DisplayName_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_DisplayName_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "DisplayName", "displayName", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            // Both ignore flags are set, the same pair the bookkeeping members below use, but
            // DisplayName is not marked IsInherited.
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).DisplayName;
        }
    }

    /// <summary>
    /// Describes the Credits-typed member. Its name matches the ChildPropertyName "Credits" that
    /// the ArtistCredits descriptor for Credits sets on its list of CreditTo entries.
    /// </summary>
    public class CreditToObjectDescriptor_Credits_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Credits_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Credits", "credits", typeof(Credits), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Credits;
        }

        /// <summary>
        /// val as Credits: a value of any other type becomes null rather than throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Credits = val as Credits;
        }
    }

    public class CreditToObjectDescriptor_CreditsId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_CreditsId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "CreditsId", "creditsId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).CreditsId;
        }

        /// <summary>
        /// A null val stores null and a non-string val throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).CreditsId = (System.String)val;
        }
    }

    public class CreditToObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsSettable = true;
            // Id is the only IsInherited member here that is also settable, apart from Context.
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Id;
        }

        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Id = (System.String)val;
        }
    }

    /// <summary>
    /// KeyId, ItemId, Uuid, EventProperties, EventTags and Log share one shape: they are inherited,
    /// ignored for input and output, and readable only through GetValue. KeyId alone among them
    /// passes true as the last argument.
    /// </summary>
    public class CreditToObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).KeyId;
        }
    }

    public class CreditToObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).ItemId;
        }
    }

    public class CreditToObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(System.String), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Uuid;
        }
    }

    /// <summary>
    /// Typed as Dictionary&lt;string, object&gt;, as is EventTags below.
    /// </summary>
    public class CreditToObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).EventProperties;
        }
    }

    public class CreditToObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).EventTags;
        }
    }

    /// <summary>
    /// The logger is exposed for reading only, with no setter.
    /// </summary>
    public class CreditToObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Log;
        }
    }

    public class CreditToObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public CreditToObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the one member here that is ignored for input and output yet still has
            // IsSettable and a SetValue override.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Context;
        }

        /// <summary>
        /// val as IZContext: a value that is not a context becomes null and clears Context.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as CreditTo ?? throw new NullReferenceException($"{o.GetType()} is not a CreditTo")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
}
