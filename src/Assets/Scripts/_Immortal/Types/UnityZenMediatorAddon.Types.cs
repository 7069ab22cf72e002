/*
 * Exposes the members of SignUpArgs and SlipSpan to an IZ type map, with one ZPropertyDescriptor
 * subclass per member that reads that member on an untyped object and, where a setter exists,
 * writes it. Each descriptor constructor hands the base a PascalCase name, a camelCase name, the
 * member's CLR type, a default, a fresh empty string set, null and a boolean, then sets the
 * ignore, settable and inherited flags. SlipSpanObjectDescriptor builds its property descriptors
 * from the same type map and registers each through LoadProperty, while SkillLevelObjectDescriptor
 * loads none. Callers pass an object of the owning type to GetValue or SetValue, which cast it and
 * touch exactly one member.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Melanchall.DryWetMidi.Common;
using Melanchall.DryWetMidi.Core;
using Melanchall.DryWetMidi.Interaction;

namespace Veldetro.Core.Types.Objects {
  /// <summary>
  /// Maps SignUpArgs.Email under "Email" and "email"; the last base argument is false here, as it
  /// is for every SignUpArgs descriptor shown.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Email_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Email_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Email", "email", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      // Only IsSettable is raised, so neither ignore flag is set, unlike the Uuid,
      // EventProperties, EventTags, Log and Context descriptors, which set both.
      IsSettable = true;
    }

    public override object GetValue(object o) {
      // The as-cast yields null for any object that is not a SignUpArgs, and the throw expression
      // turns that into a NullReferenceException naming the actual type; if o itself is null,
      // o.GetType() inside the message throws a plain NullReferenceException first.
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Email;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      // Direct cast: a null val passes through and clears Email, while any non-string value throws
      // InvalidCastException instead of being converted.
      t.Email = (System.String)val;
    }
  }

  /// <summary>
  /// Username follows the same pattern as Email: a settable string with a direct-cast setter and no
  /// ignore flags.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Username_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Username_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Username", "username", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Username;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      t.Username = (System.String)val;
    }
  }

  /// <summary>
  /// Password is read and written like Email; GetValue returns the stored string as it is held on
  /// the args.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Password_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Password_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Password", "password", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Password;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      t.Password = (System.String)val;
    }
  }

  /// <summary>
  /// Uuid is read-only through this descriptor: there is no SetValue override and IsSettable is
  /// left unset.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      // IsInherited is set on this descriptor and the next four, but not on Email, Username or
      // Password.
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Uuid;
    }
  }

  /// <summary>
  /// Declared as Dictionary&lt;string, object&gt;, the same type EventTags uses below; both
  /// descriptors have getters only.
  /// </summary>
  public class SignUpArgsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, object>), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.EventProperties;
    }
  }

  public class SignUpArgsObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, object>), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.EventTags;
    }
  }

  /// <summary>
  /// The declared type is the IZLogger interface, so it names the contract rather than whatever
  /// concrete logger GetValue returns.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Log;
    }
  }

  /// <summary>
  /// Context is the only SignUpArgs descriptor that sets both ignore flags and still accepts writes
  /// through SetValue.
  /// </summary>
  public class SignUpArgsObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SignUpArgsObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      return t.Context;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as IZ.Core.Auth.Args.SignUpArgs) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SignUpArgs");
      // Unlike the string setters, this uses an as-cast: a value that is not an IZContext stores
      // null instead of throwing.
      t.Context = val as IZ.Core.Contexts.IZContext;
    }
  }

  /// <summary>
  /// Registers SkillLevel with an empty constructor body, so no LoadProperty call adds members
  /// here; both names passed are "SkillLevel", and the second boolean is true, whereas SlipSpan
  /// passes false.
  /// </summary>
  public class SkillLevelObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
    public SkillLevelObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SkillLevel", "SkillLevel", typeof(Veldetro.Core.Skills.Levels.SkillLevel), false, true, 0) {
    }
  }

  /// <summary>
  /// Registers SlipSpan under "SlipSpan", with "SlipSpanInput" as its second name, and then loads
  /// one property descriptor per member.
  /// </summary>
  public class SlipSpanObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
    public SlipSpanObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SlipSpan", "SlipSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.SlipSpan), false, false, 0) {
      // Thirty-four LoadProperty calls follow in a fixed sequence, each with a new descriptor
      // built from the same typeMap; a descriptor class that is not passed to LoadProperty here is
      // not registered by this constructor.
      LoadProperty(new SlipSpanObjectDescriptor_Slip_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_StaffId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_TypeName_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Discriminator_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_SubType_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_StaffIds_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Staves_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_BeatNumber_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_BeatDuration_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Number_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Flags_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_FlagVal_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Text_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Color_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Voice_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Val1_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Val2_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_StartId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_StopId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_DisplayText_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_FontFace_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Id_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ScorePartId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ScorePart_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ScorePartScore_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ParentUuid_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_KeyId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_ItemId_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new SlipSpanObjectDescriptor_Context_Property(typeMap));
    }
  }

  /// <summary>
  /// Slip is typed SlipType and is settable but raises IsOutputIgnored; it and StaffId are the only
  /// SlipSpan descriptors shown without IsInherited.
  /// </summary>
  public class SlipSpanObjectDescriptor_Slip_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_Slip_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Slip", "slip", typeof(Veldetro.Core.Songs.Scores.Spans.SlipType), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsOutputIgnored = true;
      IsSettable = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Slip;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Unboxing cast to an enum: a null val throws NullReferenceException because an enum value
      // cannot hold null.
      t.Slip = (Veldetro.Core.Songs.Scores.Spans.SlipType)val;
    }
  }

  public class SlipSpanObjectDescriptor_StaffId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// StaffId is a long with a literal 0 default, hidden from both input and output, and it has
    /// only a getter.
    /// </summary>
    public SlipSpanObjectDescriptor_StaffId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StaffId", "staffId", typeof(System.Int64), 0, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.StaffId;
    }
  }

  /// <summary>
  /// TypeName is a getter-only string that is ignored on both input and output.
  /// </summary>
  public class SlipSpanObjectDescriptor_TypeName_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_TypeName_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.TypeName;
    }
  }

  /// <summary>
  /// Discriminator is also a string, but unlike TypeName it is settable and sets neither ignore
  /// flag.
  /// </summary>
  public class SlipSpanObjectDescriptor_Discriminator_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_Discriminator_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Discriminator;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      t.Discriminator = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_SubType_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// SubType is a uint with a literal 0 default.
    /// </summary>
    public SlipSpanObjectDescriptor_SubType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(System.UInt32), 0, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.SubType;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Unboxing needs a boxed uint: a boxed int 3 throws InvalidCastException even though 3 fits,
      // because unboxing does not convert between numeric types, and a null val throws
      // NullReferenceException.
      t.SubType = (System.UInt32)val;
    }
  }

  public class SlipSpanObjectDescriptor_StaffIds_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// StaffIds is declared as List&lt;UInt16&gt;; it is settable and inherited.
    /// </summary>
    public SlipSpanObjectDescriptor_StaffIds_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(System.Collections.Generic.List<System.UInt16>), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.StaffIds;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // As-cast: an array of ushort or a List<int> is not a List<UInt16>, so either one stores
      // null instead of throwing, and a null val also stores null.
      t.StaffIds = val as System.Collections.Generic.List<System.UInt16>;
    }
  }

  public class SlipSpanObjectDescriptor_Staves_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// The last base argument is true here; it is also true for Number, Text, Color, Voice, Val1,
    /// Val2, StartId, StopId and DisplayText, all of which are strings or nullable values, while
    /// other strings such as TypeName pass false.
    /// </summary>
    public SlipSpanObjectDescriptor_Staves_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Staves;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Direct string cast: null clears Staves, and a non-string throws InvalidCastException.
      t.Staves = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_BeatNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// BeatNumber is a settable, inherited long with a literal 0 default; BeatDuration below is
    /// configured the same way.
    /// </summary>
    public SlipSpanObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(System.Int64), 0, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.BeatNumber;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // val must be a boxed long: a boxed int 4 throws InvalidCastException, and null throws
      // NullReferenceException.
      t.BeatNumber = (System.Int64)val;
    }
  }

  public class SlipSpanObjectDescriptor_BeatDuration_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_BeatDuration_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(System.Int64), 0, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.BeatDuration;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // BeatDuration follows the same unboxing rule, so 16 must arrive boxed as 16L, not as an
      // int.
      t.BeatDuration = (System.Int64)val;
    }
  }

  public class SlipSpanObjectDescriptor_Number_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// Number is a nullable uint, so unlike SubType it can hold no value at all.
    /// </summary>
    public SlipSpanObjectDescriptor_Number_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Nullable<System.UInt32>), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Number;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // An as-cast to a nullable type: a boxed uint 7 sets 7, null empties Number, and a boxed int
      // 7 also empties it because its runtime type is not uint, so a mismatch clears the field
      // without an error.
      t.Number = val as System.Nullable<System.UInt32>;
    }
  }

  public class SlipSpanObjectDescriptor_Flags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// Flags, typed SpanFlag, is settable but ignored on output, as Slip is.
    /// </summary>
    public SlipSpanObjectDescriptor_Flags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Flags;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Enum unbox: a null val throws NullReferenceException instead of clearing the flags.
      t.Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val;
    }
  }

  public class SlipSpanObjectDescriptor_FlagVal_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// FlagVal is a ulong with a literal 0 default, kept beside the enum-typed Flags.
    /// </summary>
    public SlipSpanObjectDescriptor_FlagVal_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt64), 0, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.FlagVal;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Needs a boxed ulong: a boxed long or int, even one holding 1, throws InvalidCastException.
      t.FlagVal = (System.UInt64)val;
    }
  }

  public class SlipSpanObjectDescriptor_Text_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// Text, Color, StartId and StopId are settable strings whose setters use a direct cast, so
    /// null is accepted and a non-string throws InvalidCastException.
    /// </summary>
    public SlipSpanObjectDescriptor_Text_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Text;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      t.Text = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_Color_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_Color_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Color;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      t.Color = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_Voice_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// Voice is a nullable ushort, settable and inherited.
    /// </summary>
    public SlipSpanObjectDescriptor_Voice_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(System.Nullable<System.UInt16>), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Voice;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // A boxed ushort 2 sets Voice; a boxed int 2, the type a plain integer literal boxes to,
      // yields null and empties Voice without an error.
      t.Voice = val as System.Nullable<System.UInt16>;
    }
  }

  public class SlipSpanObjectDescriptor_Val1_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// Val1 and Val2 below are both nullable longs with identical flags.
    /// </summary>
    public SlipSpanObjectDescriptor_Val1_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(System.Nullable<System.Int64>), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Val1;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // A boxed long 10 sets 10, while a boxed int 10 yields null through the as-cast and leaves
      // Val1 empty.
      t.Val1 = val as System.Nullable<System.Int64>;
    }
  }

  public class SlipSpanObjectDescriptor_Val2_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_Val2_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(System.Nullable<System.Int64>), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.Val2;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      // Val2 has the same rule: only a boxed long or null gets through unchanged, and any other
      // value clears it.
      t.Val2 = val as System.Nullable<System.Int64>;
    }
  }

  public class SlipSpanObjectDescriptor_StartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// StartId and StopId below are paired settable strings that take the same direct-cast setter.
    /// </summary>
    public SlipSpanObjectDescriptor_StartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.StartId;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      t.StartId = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_StopId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    public SlipSpanObjectDescriptor_StopId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsSettable = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.StopId;
    }

    public override void SetValue(object o, object val) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      t.StopId = (System.String)val;
    }
  }

  public class SlipSpanObjectDescriptor_DisplayText_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// DisplayText has only a getter and is ignored on both input and output, yet its last base
    /// argument is true, like Text's.
    /// </summary>
    public SlipSpanObjectDescriptor_DisplayText_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(System.String), default, new System.Collections.Generic.HashSet<string>(), null, true) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.DisplayText;
    }
  }

  public class SlipSpanObjectDescriptor_FontFace_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
    /// <summary>
    /// FontFace exposes an EngravingFontFace value through a getter only; it is hidden from both
    /// input and output and has no setter override.
    /// </summary>
    public SlipSpanObjectDescriptor_FontFace_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(Veldetro.Core.Engraving.Engravings.Utils.EngravingFontFace), default, new System.Collections.Generic.HashSet<string>(), null, false) {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public override object GetValue(object o) {
      var t = (
      o as Veldetro.Core.Songs.Scores.Spans.SlipSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan");
      return t.FontFace;
    }
  }
}
