/*
 * Exposes InstrumentSynthSection to the IZ type map through a family of descriptor classes. The
 * object descriptor registers the type under "InstrumentSynthSection", with
 * "InstrumentSynthSectionInput" as its input name, and loads fourteen property descriptors and one
 * method descriptor. Each property descriptor hands its PascalCase name, camelCase name, CLR type
 * and default value to ZPropertyDescriptor. It reads the member through GetValue, and through
 * SetValue as well when the member may be written. Every accessor first converts the untyped
 * target with as and throws a NullReferenceException naming the runtime type when the target is
 * some other class, so these descriptors work only on InstrumentSynthSection instances.
 */
#pragma warning disable


namespace Veldetro.Core.Types.Objects {
    using Veldetro.Core;
    using Veldetro.Core.Types;
    using Veldetro.Core.Types.Objects;
    /// <summary>
    /// Adds no fields or overrides; the base arguments and load calls in its constructor are all it
    /// contributes.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        
        /// <summary>
        /// The two false flags and the zero byte are passed as they stand. The scalar descriptors
        /// such as Int32ObjectDescriptor instead pass true as the second flag and reuse one name
        /// for both input and output. Properties are loaded in the order listed, and GetSynthFile
        /// is loaded last.
        /// </summary>
        public InstrumentSynthSectionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : 
                                base(typeMap, "InstrumentSynthSection", "InstrumentSynthSectionInput", typeof(global::Veldetro.Core.Synths.InstrumentSynthSection), false, false, ((byte)(0))) {
                        // MinSemitone, MaxSemitone and KeyId are the only members here whose
                        // descriptors pass true as the last base argument; every other descriptor
                        // in this group passes false.
                        this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_MinSemitone_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_MaxSemitone_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_Synth_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_SynthId_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_SynthFile_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_SynthFileId_Property(typeMap));
            // Each descriptor from Id through Context sets IsInherited. Of these, only Id and
            // Context set IsSettable and override SetValue.
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_Log_Property(typeMap));
            this.LoadProperty(new InstrumentSynthSectionObjectDescriptor_Context_Property(typeMap));
            // GetSynthFile is the only method descriptor loaded; the section's other members are
            // exposed only as properties.
            this.LoadMethod(new InstrumentSynthSectionObjectDescriptor_GetSynthFile_Method(typeMap));
        }
    }
    
    #region Object Property Descriptors
    /// <summary>
    /// Describes MinSemitone as a nullable ushort whose default is null, so an unset value and
    /// semitone 0 stay distinct. It is settable, passes an empty string set, and passes null for
    /// the IApiAuthorize argument.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_MinSemitone_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_MinSemitone_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "MinSemitone", "minSemitone", typeof(System.Nullable<ushort>), default(System.Nullable<ushort>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            // Boxing a ushort? gives a null reference when it has no value and a boxed ushort
            // otherwise. Callers therefore receive either null or, for example, a boxed 60, never
            // a boxed Nullable.
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).MinSemitone;
        }
        
        /// <summary>
        /// val as ushort? keeps a boxed ushort and turns null into no value, but any other boxed
        /// type also becomes null. For example, a boxed int 60 clears MinSemitone instead of
        /// setting it to 60. No check against MaxSemitone is made.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).MinSemitone = val as System.Nullable<ushort>;
        }
    }
    /// <summary>
    /// Mirrors MinSemitone in type, default, flags and conversion rules. Neither descriptor
    /// compares the two bounds, so a pair such as 72 and 48 passes through unchanged.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_MaxSemitone_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_MaxSemitone_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "MaxSemitone", "maxSemitone", typeof(System.Nullable<ushort>), default(System.Nullable<ushort>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).MaxSemitone;
        }
        
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).MaxSemitone = val as System.Nullable<ushort>;
        }
    }
    /// <summary>
    /// Exposes the InstrumentSynthesizer object itself, alongside the SynthId string described
    /// next. The descriptors set each one independently and do nothing themselves to keep the two
    /// in step.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_Synth_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_Synth_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Synth", "synth", typeof(global::Veldetro.Core.Synths.InstrumentSynthesizer), default(global::Veldetro.Core.Synths.InstrumentSynthesizer), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Synth;
        }
        
        /// <summary>
        /// A value that is not an InstrumentSynthesizer is stored as null through as, rather than
        /// raising an error.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Synth = val as global::Veldetro.Core.Synths.InstrumentSynthesizer;
        }
    }
    public class InstrumentSynthSectionObjectDescriptor_SynthId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_SynthId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "SynthId", "synthId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthId;
        }
        
        /// <summary>
        /// The explicit string cast lets null through but throws InvalidCastException for any
        /// non-string value, unlike the as conversions used by the object-typed setters.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthId = ((string)(val));
        }
    }
    /// <summary>
    /// SynthFile is the only property here whose string set is not empty. It holds "Seed", the same
    /// single entry given to the GetSynthFile method descriptor.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_SynthFile_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_SynthFile_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "SynthFile", "synthFile", typeof(global::Veldetro.Core.Synths.InstrumentSynthFile), default(global::Veldetro.Core.Synths.InstrumentSynthFile), new System.Collections.Generic.HashSet<string> {
                    "Seed"}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthFile;
        }
        
        /// <summary>
        /// Converts with as, so any value that is not an InstrumentSynthFile clears SynthFile.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthFile = val as global::Veldetro.Core.Synths.InstrumentSynthFile;
        }
    }
    /// <summary>
    /// Holds the identifier as a plain string, set independently of SynthFile. The string cast in
    /// SetValue follows the same rules as SynthId's.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_SynthFileId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_SynthFileId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "SynthFileId", "synthFileId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthFileId;
        }
        
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).SynthFileId = ((string)(val));
        }
    }
    /// <summary>
    /// Id is the one inherited member that stays visible to input and output and may be written
    /// through SetValue.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Id", "id", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Id;
        }
        
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Id = ((string)(val));
        }
    }
    /// <summary>
    /// KeyId is ignored for both input and output and has no SetValue override, so this class only
    /// reads it. Its last base argument is true, unlike ItemId and Uuid.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "KeyId", "keyId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).KeyId;
        }
    }
    /// <summary>
    /// ItemId and the following Uuid have the same shape as KeyId, apart from passing false as the
    /// last base argument.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "ItemId", "itemId", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).ItemId;
        }
    }
    public class InstrumentSynthSectionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Uuid", "uuid", typeof(string), default(string), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Uuid;
        }
    }
    /// <summary>
    /// EventProperties and EventTags are both typed Dictionary&lt;string, object&gt; with a null
    /// default. GetValue hands back whatever dictionary the member's getter returns, and this
    /// descriptor adds no copy of its own.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default(System.Collections.Generic.Dictionary<string, object>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).EventProperties;
        }
    }
    public class InstrumentSynthSectionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), default(System.Collections.Generic.Dictionary<string, object>), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).EventTags;
        }
    }
    /// <summary>
    /// The IZLogger can be read through this descriptor, but it is hidden from input and output and
    /// has no setter here.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Log;
        }
    }
    /// <summary>
    /// Context is the only member that is ignored for input and output yet still settable, so code
    /// holding this descriptor can attach an IZContext to a section.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new System.Collections.Generic.HashSet<string>(), default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Context;
        }
        
        /// <summary>
        /// A value that is not an IZContext is stored as null through as.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    #endregion
    
    #region Object Method Descriptors
    /// <summary>
    /// Describes GetSynthFile as a query that takes no parameters, hence the empty list created
    /// with capacity zero, and returns IZResult&lt;InstrumentSynthFile&gt;. It shares the "Seed"
    /// entry with the SynthFile property and passes false as the last base argument.
    /// </summary>
    public class InstrumentSynthSectionObjectDescriptor_GetSynthFile_Method : IZ.Core.Api.Types.ZMethodDescriptor {
        
        public InstrumentSynthSectionObjectDescriptor_GetSynthFile_Method(IZ.Core.Api.IZTypeMap typeMap) : 
                base(typeMap, "GetSynthFile", global::IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(0), typeof(IZ.Core.Api.IZResult<global::Veldetro.Core.Synths.InstrumentSynthFile>), new System.Collections.Generic.HashSet<string> {
                    "Seed"}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
        }
        
        /// <summary>
        /// Ignores both context and args, calls GetSynthFile on the section and returns its result
        /// as object. A target of the wrong type fails in the same way as in the property
        /// accessors.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args) {
            return (o as global::Veldetro.Core.Synths.InstrumentSynthSection ?? throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthSection")).GetSynthFile();
        }
    }
    #endregion
}
#pragma warning restore
