/*
 * Defines descriptor classes that let callers read and write properties of TupletSpan and
 * UserInstrument objects, and register three unsigned integer types, through a shared
 * ZPropertyDescriptor/ZObjectDescriptor model. Each property descriptor passes its name, a
 * camel-case name, its CLR type, a default value and a set of string tags to the base constructor,
 * and reaches the property with a direct cast rather than reflection. An object descriptor such as
 * the UserInstrument one builds its property and method descriptors in its constructor, passes
 * each the same IZTypeMap, and registers them with LoadProperty and LoadMethod. Callers pass
 * untyped objects to GetValue and SetValue, so every accessor first checks the runtime type and
 * throws on a mismatch. The IsSettable, IsInputIgnored, IsOutputIgnored and IsInherited flags are
 * assigned in each constructor body after the base call, so they take effect over whatever the
 * base constructor set.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core;
using Veldetro.Core.Songs.Scores.Spans;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Exposes the string id of the span's score; it and ParentUuid are the only TupletSpan
    /// descriptors whose tag set holds "Full", while the Score object it pairs with is marked
    /// ignored for input and output.
    /// </summary>
    public class TupletSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        public TupletSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(System.String), default, new HashSet<string> { @"Full" }, default, default) { IsSettable = true; IsInherited = true; }
        /// <summary>
        /// The `as` cast yields null for any object that is not a TupletSpan, and the throw
        /// expression then raises NullReferenceException naming the actual type; passing a
        /// UserInstrument, for example, puts that type's full name in the message. A null o also
        /// ends in NullReferenceException, raised by o.GetType() while the message is built.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ScorePartScoreId;
        /// <summary>
        /// The direct (System.String) cast lets null through but throws InvalidCastException for
        /// any other non-string value, so callers must hand in a string or null.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ScorePartScoreId = (System.String)val;
    }
    public class TupletSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Both ignore flags are set on the Score reference, yet IsSettable is too, so code can
        /// still attach a resolved Score through SetValue while only its id is left unignored.
        /// </summary>
        public TupletSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), default, new HashSet<string> {  }, default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ScorePartScore;
        /// <summary>
        /// Unlike the string setters, this one uses `as`, so a value of any other type is stored as
        /// null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
    }
    public class TupletSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable string tagged "Full" like ScorePartScoreId; every TupletSpan descriptor in this
        /// file sets IsInherited.
        /// </summary>
        public TupletSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(System.String), default, new HashSet<string> { @"Full" }, default, default) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ParentUuid;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ParentUuid = (System.String)val;
    }
    public class TupletSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Read-only: there is no SetValue override and IsSettable is left unset, which in this
        /// file always go together. KeyId is also the only TupletSpan descriptor whose final base
        /// argument is true rather than default.
        /// </summary>
        public TupletSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), default, new HashSet<string>(), default, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).KeyId;
    }
    public class TupletSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is written as (System.Int64)0 so the boxed default is a long matching the
        /// declared type; a bare 0 would box as Int32.
        /// </summary>
        public TupletSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.Int64), (System.Int64)0, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).ItemId;
    }
    public class TupletSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Marked ignored for input and output and read-only, so the value can be read through
        /// GetValue but never assigned through this descriptor.
        /// </summary>
        public TupletSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).Uuid;
    }
    public class TupletSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Declared as Dictionary&lt;String, Object&gt;; like EventTags below, this descriptor only
        /// reads the value and is marked ignored in both directions.
        /// </summary>
        public TupletSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).EventProperties;
    }
    public class TupletSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public TupletSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).EventTags;
    }
    public class TupletSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Gives read access to the span's logger; both ignore flags are set and no setter exists.
        /// </summary>
        public TupletSpanObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).Log;
    }
    public class TupletSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The one TupletSpan member that is marked ignored for input and output but still
        /// settable, so a context can be assigned through SetValue.
        /// </summary>
        public TupletSpanObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default, new HashSet<string>(), default, default) { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).Context;
        /// <summary>
        /// `as` turns any value that is not an IZContext into null, and that null then replaces
        /// whatever context the span held.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Songs.Scores.Spans.TupletSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TupletSpan")).Context = val as IZ.Core.Contexts.IZContext;
    }
    /// <summary>
    /// Registers UInt16 under the same string for both name arguments and loads no properties or
    /// methods.
    /// </summary>
    public class UInt16ObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The argument after the default is true here and in the UInt32 and UInt64 descriptors,
        /// whereas the UserInstrument descriptor passes default in that position.
        /// </summary>
        public UInt16ObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UInt16", "UInt16", typeof(System.UInt16), default, true, (byte)0) { }
    }
    public class UInt32ObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Same shape as the UInt16 descriptor, differing only in the names and the CLR type.
        /// </summary>
        public UInt32ObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UInt32", "UInt32", typeof(System.UInt32), default, true, (byte)0) { }
    }
    public class UInt64ObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Same shape again, for UInt64.
        /// </summary>
        public UInt64ObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UInt64", "UInt64", typeof(System.UInt64), default, true, (byte)0) { }
    }
    /// <summary>
    /// Describes UserInstrument under two different names, "UserInstrument" and
    /// "UserInstrumentInput", where the primitive descriptors repeat one name, and fills in its
    /// members during construction.
    /// </summary>
    public class UserInstrumentObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Creates each member descriptor with the typeMap it was given and registers 32 properties
        /// and then 2 methods; the descriptor holds its full member set only once this constructor
        /// returns.
        /// </summary>
        public UserInstrumentObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UserInstrument", "UserInstrumentInput", typeof(Veldetro.Core.Users.Instruments.UserInstrument), default, default, (byte)0)
        {
            // Properties declared on UserInstrument come first; the run from KeyId to Context
            // repeats the member names registered for TupletSpan.
            LoadProperty(new UserInstrumentObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_InstrumentCategory_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_DisplayName_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_DeviceKey_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Disambiguator_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Install_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_InstallId_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Index_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_AutoConnect_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Category_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_SampleRate_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_NumChannels_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Latency_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_NumPlaySessions_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Volume_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Gain_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Synthesizer_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_SynthesizerId_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_SynthName_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_UpdatedAt_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_User_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new UserInstrumentObjectDescriptor_Context_Property(typeMap));
            // Methods are loaded after every property; GetSynthesizer and GetUser sit beside the
            // Synthesizer/SynthesizerId and User/UserId properties loaded above.
            LoadMethod(new UserInstrumentObjectDescriptor_GetSynthesizer_Method(typeMap));
            LoadMethod(new UserInstrumentObjectDescriptor_GetUser_Method(typeMap));
        }
    }
    public class UserInstrumentObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable string, and the only descriptor of a UserInstrument-declared property in this
        /// file that sets IsInherited.
        /// </summary>
        public UserInstrumentObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(System.String), default, new HashSet<string>(), default, default) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Id;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Id = (System.String)val;
    }
    public class UserInstrumentObjectDescriptor_InstrumentCategory_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Enum-typed and settable; the empty collection initializer still builds a new, empty tag
        /// set each time.
        /// </summary>
        public UserInstrumentObjectDescriptor_InstrumentCategory_Property(IZTypeMap typeMap) : base(typeMap, "InstrumentCategory", "instrumentCategory", typeof(Veldetro.Core.Songs.InstrumentCategory), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).InstrumentCategory;
        /// <summary>
        /// Unboxing with (InstrumentCategory)val throws NullReferenceException for null and
        /// InvalidCastException for a boxed value of an unrelated type, so input must already be
        /// converted.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).InstrumentCategory = (Veldetro.Core.Songs.InstrumentCategory)val;
    }
    public class UserInstrumentObjectDescriptor_DisplayName_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Plain settable string with no tags; its setter follows the string cast rule described
        /// for ScorePartScoreId.
        /// </summary>
        public UserInstrumentObjectDescriptor_DisplayName_Property(IZTypeMap typeMap) : base(typeMap, "DisplayName", "displayName", typeof(System.String), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).DisplayName;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).DisplayName = (System.String)val;
    }
    public class UserInstrumentObjectDescriptor_DeviceKey_Property : ZPropertyDescriptor
    {
        public UserInstrumentObjectDescriptor_DeviceKey_Property(IZTypeMap typeMap) : base(typeMap, "DeviceKey", "deviceKey", typeof(System.String), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).DeviceKey;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).DeviceKey = (System.String)val;
    }
    public class UserInstrumentObjectDescriptor_Disambiguator_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable string whose final base argument is true, as for SampleRate and NumChannels,
        /// while DisplayName and DeviceKey pass default.
        /// </summary>
        public UserInstrumentObjectDescriptor_Disambiguator_Property(IZTypeMap typeMap) : base(typeMap, "Disambiguator", "disambiguator", typeof(System.String), default, new HashSet<string> {  }, default, true) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Disambiguator;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Disambiguator = (System.String)val;
    }
    public class UserInstrumentObjectDescriptor_Install_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Holds the UserInstall object; InstallId below holds a string and has its own descriptor
        /// and setter.
        /// </summary>
        public UserInstrumentObjectDescriptor_Install_Property(IZTypeMap typeMap) : base(typeMap, "Install", "install", typeof(Veldetro.Core.Users.Installs.UserInstall), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Install;
        /// <summary>
        /// `as` stores null for any value that is not a UserInstall instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Install = val as Veldetro.Core.Users.Installs.UserInstall;
    }
    public class UserInstrumentObjectDescriptor_InstallId_Property : ZPropertyDescriptor
    {
        public UserInstrumentObjectDescriptor_InstallId_Property(IZTypeMap typeMap) : base(typeMap, "InstallId", "installId", typeof(System.String), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).InstallId;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).InstallId = (System.String)val;
    }
    public class UserInstrumentObjectDescriptor_Index_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// UInt16 with a boxed (System.UInt16)0 default, covering 0 to 65535; because the setter
        /// unboxes, a boxed Int32 such as 3 throws InvalidCastException rather than being
        /// converted.
        /// </summary>
        public UserInstrumentObjectDescriptor_Index_Property(IZTypeMap typeMap) : base(typeMap, "Index", "index", typeof(System.UInt16), (System.UInt16)0, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Index;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Index = (System.UInt16)val;
    }
    public class UserInstrumentObjectDescriptor_AutoConnect_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Read-only bool defaulting to false and marked ignored for input and output; with no
        /// SetValue override it can only be read through this descriptor.
        /// </summary>
        public UserInstrumentObjectDescriptor_AutoConnect_Property(IZTypeMap typeMap) : base(typeMap, "AutoConnect", "autoConnect", typeof(System.Boolean), (System.Boolean)false, new HashSet<string> {  }, default, default) { IsInputIgnored = true; IsOutputIgnored = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).AutoConnect;
    }
    public class UserInstrumentObjectDescriptor_Category_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as DeviceCategory, a separate enum from the InstrumentCategory property above; its
        /// setter unboxes under the same null and type rules.
        /// </summary>
        public UserInstrumentObjectDescriptor_Category_Property(IZTypeMap typeMap) : base(typeMap, "Category", "category", typeof(Veldetro.Core.Users.Instruments.DeviceCategory), default, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Category;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Category = (Veldetro.Core.Users.Instruments.DeviceCategory)val;
    }
    public class UserInstrumentObjectDescriptor_SampleRate_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Nullable UInt32 with the default argument left as default, unlike the non-nullable
        /// counters that pass a typed zero.
        /// </summary>
        public UserInstrumentObjectDescriptor_SampleRate_Property(IZTypeMap typeMap) : base(typeMap, "SampleRate", "sampleRate", typeof(System.UInt32?), default, new HashSet<string> {  }, default, true) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).SampleRate;
        /// <summary>
        /// `val as System.UInt32?` gives null for anything that is not a boxed uint, so a boxed
        /// Int32 44100 is stored as null, not 44100, and no exception is raised.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).SampleRate = val as System.UInt32?;
    }
    public class UserInstrumentObjectDescriptor_NumChannels_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Nullable UInt16 with the final base argument true, mirroring SampleRate.
        /// </summary>
        public UserInstrumentObjectDescriptor_NumChannels_Property(IZTypeMap typeMap) : base(typeMap, "NumChannels", "numChannels", typeof(System.UInt16?), default, new HashSet<string> {  }, default, true) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).NumChannels;
        /// <summary>
        /// Same `as` behavior as SampleRate: a boxed long 2 ends up as null rather than 2 channels.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).NumChannels = val as System.UInt16?;
    }
    public class UserInstrumentObjectDescriptor_Latency_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Non-nullable UInt16 with a (System.UInt16)0 default, unlike the nullable SampleRate and
        /// NumChannels.
        /// </summary>
        public UserInstrumentObjectDescriptor_Latency_Property(IZTypeMap typeMap) : base(typeMap, "Latency", "latency", typeof(System.UInt16), (System.UInt16)0, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Latency;
        /// <summary>
        /// Unboxing means a null val throws NullReferenceException here instead of clearing the
        /// value as the nullable setters do.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Latency = (System.UInt16)val;
    }
    public class UserInstrumentObjectDescriptor_NumPlaySessions_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// UInt32 counter defaulting to 0, covering 0 to 4294967295; the setter needs a boxed uint
        /// exactly.
        /// </summary>
        public UserInstrumentObjectDescriptor_NumPlaySessions_Property(IZTypeMap typeMap) : base(typeMap, "NumPlaySessions", "numPlaySessions", typeof(System.UInt32), (System.UInt32)0, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).NumPlaySessions;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).NumPlaySessions = (System.UInt32)val;
    }
    public class UserInstrumentObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Only IsOutputIgnored is set, so Flags stays settable with IsInputIgnored left unset;
        /// FlagVal below is a UInt32 marked ignored in neither direction.
        /// </summary>
        public UserInstrumentObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Users.Instruments.UserInstrumentFlags), default, new HashSet<string> {  }, default, default) { IsOutputIgnored = true; IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Flags;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Flags = (Veldetro.Core.Users.Instruments.UserInstrumentFlags)val;
    }
    public class UserInstrumentObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable UInt32 defaulting to (System.UInt32)0; its setter throws for null or for a
        /// boxed value of another numeric type.
        /// </summary>
        public UserInstrumentObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt32), (System.UInt32)0, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).FlagVal;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).FlagVal = (System.UInt32)val;
    }
    public class UserInstrumentObjectDescriptor_Volume_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Int16, the only signed integer among the UserInstrument properties described here, so
        /// values from -32768 to 32767 fit; the default is a boxed (System.Int16)0.
        /// </summary>
        public UserInstrumentObjectDescriptor_Volume_Property(IZTypeMap typeMap) : base(typeMap, "Volume", "volume", typeof(System.Int16), (System.Int16)0, new HashSet<string> {  }, default, default) { IsSettable = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Volume;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Volume = (System.Int16)val;
    }
    public class UserInstrumentObjectDescriptor_Gain_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Single defaulting to 0, read-only and marked ignored for input and output, the same
        /// shape as AutoConnect.
        /// </summary>
        public UserInstrumentObjectDescriptor_Gain_Property(IZTypeMap typeMap) : base(typeMap, "Gain", "gain", typeof(System.Single), (System.Single)0, new HashSet<string> {  }, default, default) { IsInputIgnored = true; IsOutputIgnored = true; }
        public override object GetValue(object o) => (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Gain;
    }
}
