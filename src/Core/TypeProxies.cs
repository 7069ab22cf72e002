/*
 * Lets callers read and write members of DiagramNote, Diagram and DynamicsSpan through untyped
 * objects, and also registers double as a type. Each property descriptor class handles one member.
 * Its GetValue casts the incoming object to the concrete type and reads the member directly, and
 * its SetValue, where one exists, writes it back after converting the value. The object
 * descriptors build those property and method descriptors with the same typeMap and hand them to
 * LoadProperty or LoadMethod in a fixed order. No state is shared between descriptors beyond the
 * typeMap each constructor passes to its base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using IZ.Core;
using IZ.Core.Data;
using Microsoft.Extensions.DependencyInjection;

namespace Veldetro.Core.Types.Objects {
    /// <summary>
    /// Both attributes apply to every class in this file: coverage tools leave the class out of
    /// their reports, and the debugger treats it as non-user code, so stepping into a GetValue or
    /// SetValue call passes over it.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_DiagramId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// The base receives the member name and its camel-case form together with the declared
        /// type string. IsSettable goes with the SetValue override below; the read-only descriptors
        /// further down neither set it nor override SetValue.
        /// </summary>
        public DiagramNoteObjectDescriptor_DiagramId_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "DiagramId", "diagramId", typeof(string), null, new HashSet<string>(), null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            // The as cast gives null for any other type, and the throw expression turns that into
            // a NullReferenceException naming the runtime type. For example, passing a Diagram
            // produces "Veldetro.Core.Songs.Diagrams.Diagram is not a DiagramNote". If o itself is
            // null, the o.GetType() call inside the message throws a NullReferenceException first,
            // without that text.
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.DiagramId;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            // Direct cast: a null val passes through and clears DiagramId, while a non-string such
            // as a boxed int 5 throws InvalidCastException before any assignment, leaving the note
            // unchanged.
            obj.DiagramId = ((string)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_Diagram_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as the Diagram type itself, so this exposes the referenced object, while the
        /// descriptor above exposes its string key.
        /// </summary>
        public DiagramNoteObjectDescriptor_Diagram_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Diagram", "diagram", typeof(Veldetro.Core.Songs.Diagrams.Diagram), null, new HashSet<string>(), null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.Diagram;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            // This setter uses as instead of a direct cast, so a value of the wrong type is stored
            // as null rather than throwing; only a real Diagram or null is kept.
            obj.Diagram = val as Veldetro.Core.Songs.Diagrams.Diagram;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Same shape as DiagramId, plus IsInherited. That flag also marks KeyId, ItemId, Uuid,
        /// EventProperties, EventTags, Log and Context in this group, but not DiagramId or Diagram.
        /// </summary>
        public DiagramNoteObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null) {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.Id;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            obj.Id = ((string)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Passes an extra trailing true to the base constructor; ItemId passes false in the same
        /// position, and most other descriptors omit the argument. Both ignore flags are set and
        /// IsSettable is not.
        /// </summary>
        public DiagramNoteObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Only GetValue is overridden here, so this descriptor offers reads and no typed write
        /// path.
        /// </summary>
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.KeyId;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Differs from KeyId only in the trailing false argument and the member it reads.
        /// </summary>
        public DiagramNoteObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.ItemId;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Uuid uses the plain seven-argument base call, with both ignore flags and no setter.
        /// </summary>
        public DiagramNoteObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.Uuid;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as Dictionary&lt;string,object&gt;. GetValue returns whatever the note's
        /// EventProperties member yields, typed as object, so callers must cast it back.
        /// </summary>
        public DiagramNoteObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string,object>), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.EventProperties;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Same declared type and flags as EventProperties, reading the EventTags member instead.
        /// </summary>
        public DiagramNoteObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "EventTags", "eventTags", typeof(Dictionary<string,object>), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.EventTags;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Typed as IZLogger; read-only and excluded in both directions like the other inherited
        /// members.
        /// </summary>
        public DiagramNoteObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.Log;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramNoteObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// The only descriptor in the DiagramNote group that sets both ignore flags and is still
        /// settable.
        /// </summary>
        public DiagramNoteObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            return obj.Context;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote");
            // Uses as, so a value that is not an IZContext is stored as null instead of throwing.
            obj.Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// The base gets the name "Diagram", the input name "DiagramInput", the CLR type, two false
        /// flags and 0; DoubleObjectDescriptor passes true for the second flag. Fifteen property
        /// descriptors and one method descriptor are built with the same typeMap and loaded in the
        /// order written, with the Diagram-specific members first and the inherited ones after.
        /// </summary>
        public DiagramObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) :  base(typeMap, "Diagram", "DiagramInput", typeof(Veldetro.Core.Songs.Diagrams.Diagram), false, false, 0) {
            LoadProperty(new DiagramObjectDescriptor_Title_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Caption_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_KeySig_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_KeySignature_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Styles_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_StyleVal_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Notes_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new DiagramObjectDescriptor_Context_Property(typeMap));
            // The GetNotes descriptor goes through LoadMethod rather than LoadProperty, so it is
            // registered separately from the fifteen properties.
            LoadMethod(new DiagramObjectDescriptor_GetNotes_Method(typeMap));
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Title_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Plain settable string; unlike Id it is not marked inherited.
        /// </summary>
        public DiagramObjectDescriptor_Title_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Title", "title", typeof(string), null, new HashSet<string>(), null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Title;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            obj.Title = ((string)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Caption_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Carries the same trailing true argument as the KeyId descriptors, yet unlike them it
        /// stays settable and is not ignored in either direction.
        /// </summary>
        public DiagramObjectDescriptor_Caption_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Caption", "caption", typeof(string), null, new HashSet<string>(), null, true) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Caption;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            obj.Caption = ((string)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_KeySig_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as ushort, with a boxed zero as the fifth argument where most descriptors pass
        /// null; the literal 0 boxes as an int.
        /// </summary>
        public DiagramObjectDescriptor_KeySig_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "KeySig", "keySig", typeof(ushort),(object)0, new HashSet<string>(), null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.KeySig;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // Unboxing requires the exact type: a boxed ushort 12 sets KeySig to 12, a boxed int
            // 12 throws InvalidCastException, and null throws NullReferenceException.
            obj.KeySig = ((ushort)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_KeySignature_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Output is ignored but the member stays settable, the same pairing used for Styles and
        /// for DynamicsSpan.Dynamics.
        /// </summary>
        public DiagramObjectDescriptor_KeySignature_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "KeySignature", "keySignature", typeof(Veldetro.Core.Songs.Scores.Signatures.KeySignature), null, new HashSet<string>(), null) {
            IsOutputIgnored = true;
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.KeySignature;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // The as cast stores null for any value that is not a KeySignature.
            obj.KeySignature = val as Veldetro.Core.Songs.Scores.Signatures.KeySignature;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Styles_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Typed as DiagramStyle, with the output ignore flag and a setter.
        /// </summary>
        public DiagramObjectDescriptor_Styles_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Styles", "styles", typeof(Veldetro.Core.Songs.Diagrams.DiagramStyle), null, new HashSet<string>(), null) {
            IsOutputIgnored = true;
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Styles;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // Direct cast: a mismatched value throws InvalidCastException instead of being stored
            // as null, unlike the KeySignature setter.
            obj.Styles = (Veldetro.Core.Songs.Diagrams.DiagramStyle)val;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_StyleVal_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as ulong and, like KeySig, given a boxed int zero as the fifth argument.
        /// </summary>
        public DiagramObjectDescriptor_StyleVal_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "StyleVal", "styleVal", typeof(ulong),(object)0, new HashSet<string>(), null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.StyleVal;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // Same unboxing rule as KeySig: a boxed long or int throws InvalidCastException even
            // when the number fits in a ulong, so callers must supply a boxed ulong.
            obj.StyleVal = ((ulong)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Notes_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as List&lt;DiagramNote&gt;. Its set holds two entries where every other
        /// descriptor here passes an empty one.
        /// </summary>
        public DiagramObjectDescriptor_Notes_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Notes", "notes", typeof(List<Veldetro.Core.Songs.Diagrams.DiagramNote>), null, new HashSet<string>(){"Or","prefer"}, null) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Notes;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // The as cast only keeps an actual List<DiagramNote>; a DiagramNote[] or any other
            // collection is stored as null.
            obj.Notes = val as List<Veldetro.Core.Songs.Diagrams.DiagramNote>;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Matches the DiagramNote Id descriptor apart from the target type in its casts.
        /// </summary>
        public DiagramObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null) {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Id;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            obj.Id = ((string)val);
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Read-only, with both ignore flags and the trailing true argument, mirroring the
        /// DiagramNote version.
        /// </summary>
        public DiagramObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.KeyId;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Mirrors the DiagramNote ItemId descriptor, including the trailing false.
        /// </summary>
        public DiagramObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.ItemId;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Read-only Uuid with both ignore flags, as for DiagramNote.
        /// </summary>
        public DiagramObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Uuid;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Read-only dictionary member, excluded in both directions.
        /// </summary>
        public DiagramObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string,object>), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.EventProperties;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Same declared type and flags as EventProperties above.
        /// </summary>
        public DiagramObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "EventTags", "eventTags", typeof(Dictionary<string,object>), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.EventTags;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Exposes the logger for reads only; no setter and no IsSettable.
        /// </summary>
        public DiagramObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Log;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// As in the DiagramNote group, this is the one inherited member that is both ignored in
        /// each direction and settable.
        /// </summary>
        public DiagramObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.Context;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            // A value that is not an IZContext becomes null through the as cast.
            obj.Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DiagramObjectDescriptor_GetNotes_Method : IZ.Core.Api.Types.ZMethodDescriptor {
        /// <summary>
        /// Registered as a Query with an empty parameter list and a declared result of
        /// IZResult&lt;DiagramNote[]&gt;. Its set holds a single null element rather than being
        /// empty.
        /// </summary>
        public DiagramObjectDescriptor_GetNotes_Method(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "GetNotes", IZ.Core.Api.ApiExecutionType.Query,  new List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Songs.Diagrams.DiagramNote[]>), new HashSet<string>(){null}, null) {
        }
        /// <summary>
        /// Both context and args are unused, so any arguments passed are dropped. The same
        /// cast-or-throw check as the property descriptors guards o, and the return value of
        /// GetNotes is passed back as an object.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args) {
            var obj = o as Veldetro.Core.Songs.Diagrams.Diagram ?? throw new NullReferenceException($"{o.GetType()} is not a Diagram");
            return obj.GetNotes();
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DoubleObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// Registers double under "Double" for both names, loads no properties or methods, and
        /// passes true as the second flag where the other object descriptors pass false.
        /// </summary>
        public DoubleObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) :  base(typeMap, "Double", "Double", typeof(double), false, true, 0) {
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DynamicsSpanObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// Uses "DynamicsSpan" and "DynamicsSpanInput" as its names and makes 34 LoadProperty calls
        /// with no LoadMethod call. The span-specific members are loaded first and Context last,
        /// the same ordering as in DiagramObjectDescriptor.
        /// </summary>
        public DynamicsSpanObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) :  base(typeMap, "DynamicsSpan", "DynamicsSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.DynamicsSpan), false, false, 0) {
            LoadProperty(new DynamicsSpanObjectDescriptor_Dynamics_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_IsHairpin_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new DynamicsSpanObjectDescriptor_Context_Property(typeMap));
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DynamicsSpanObjectDescriptor_Dynamics_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Typed as DynamicSymbol; output is ignored but the member is settable.
        /// </summary>
        public DynamicsSpanObjectDescriptor_Dynamics_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "Dynamics", "dynamics", typeof(Veldetro.Core.Songs.Scores.Notations.DynamicSymbol), null, new HashSet<string>(), null) {
            IsOutputIgnored = true;
            IsSettable = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Scores.Spans.DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan");
            return obj.Dynamics;
        }
        public override void SetValue(object o, object val) {
            var obj = o as Veldetro.Core.Songs.Scores.Spans.DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan");
            // Direct cast, so a value of another type throws InvalidCastException instead of being
            // stored.
            obj.Dynamics = (Veldetro.Core.Songs.Scores.Notations.DynamicSymbol)val;
        }
    }

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    public class DynamicsSpanObjectDescriptor_IsHairpin_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Declared as bool with a boxed false as the fifth argument. Both ignore flags are set,
        /// while IsSettable and IsInherited are not, so only GetValue is overridden.
        /// </summary>
        public DynamicsSpanObjectDescriptor_IsHairpin_Property(IZ.Core.Api.IZTypeMap typeMap) : base (typeMap, "IsHairpin", "isHairpin", typeof(bool),(object)false, new HashSet<string>(), null) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) {
            var obj = o as Veldetro.Core.Songs.Scores.Spans.DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan");
            // Returns the span's IsHairpin value boxed as an object; it cannot be written through
            // this descriptor.
            return obj.IsHairpin;
        }
    }
}
