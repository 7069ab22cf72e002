/*
 * Exposes each member of UserSkillSong to the IZ type system as its own descriptor object: one
 * property descriptor per member, plus a method descriptor for GetHistories. Each constructor
 * hands its base class the member name, a camel-case wire name, the CLR type, a default value and
 * a set of tag strings, then switches on flags such as IsSettable, IsInherited, IsInputIgnored,
 * IsOutputIgnored and IsObservable. At run time a caller holding a descriptor passes a
 * UserSkillSong instance to GetValue, SetValue or Invoke, and the override casts it and touches
 * the named member directly. The descriptors keep no state of their own beyond what the
 * constructor passes to the base.
 */
using System;
using System.Collections.Generic;
using Melanchall.DryWetMidi.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Storage;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Sounds;
using Veldetro.Core.Users;
using Veldetro.Core.Users.WebCams;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Types.Objects {
    // Param: Segments [System.Collections.Generic.List`1[Veldetro.Core.Skills.Levels.UserSkillSong]]
    public class UserSkillSongObjectDescriptor_Segments_Property : ZPropertyDescriptor {

        /// <summary>
        /// Registers the list under "Segments" with wire name "segments", a null default and an
        /// empty tag set; the trailing false is true only in the Segment descriptor below.
        /// </summary>
        public UserSkillSongObjectDescriptor_Segments_Property(IZTypeMap typeMap) : base(typeMap, "Segments", "segments", typeof(System.Collections.Generic.List<Veldetro.Core.Skills.Levels.UserSkillSong>), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            // The as-cast yields null for any object that is not a UserSkillSong, and the ?? then
            // throws a NullReferenceException naming the real type, e.g. passing a UserWebCam
            // gives "Veldetro.Core.Users.WebCams.UserWebCam is not a UserSkillSong". If o itself
            // is null, building that message calls GetType on null, so a plain
            // NullReferenceException is thrown without the custom text. Every accessor in this
            // file opens with this same guard.
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Segments;
        }

        /// <summary>
        /// val goes through an as-cast, so anything that is not a List&lt;UserSkillSong&gt; (a
        /// List&lt;object&gt;, an array) is stored as null instead of throwing; only a wrong target
        /// object throws.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Segments = val as System.Collections.Generic.List<Veldetro.Core.Skills.Levels.UserSkillSong>;
        }
    }


    // Param: Segment [Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment]
    public class UserSkillSongObjectDescriptor_Segment_Property : ZPropertyDescriptor {

        /// <summary>
        /// Same shape as the Segments descriptor except the trailing flag, which is true here and
        /// false in every other descriptor in this file.
        /// </summary>
        public UserSkillSongObjectDescriptor_Segment_Property(IZTypeMap typeMap) : base(typeMap, "Segment", "segment", typeof(Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment), null, new HashSet<string>(), null, true) {
            this.IsSettable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Segment;
        }

        /// <summary>
        /// As with Segments, a val of the wrong type silently stores null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Segment = val as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment;
        }
    }


    // Param: SkillId [System.String]
    public class UserSkillSongObjectDescriptor_SkillId_Property : ZPropertyDescriptor {

        /// <summary>
        /// Excluded from both input and output, never marked settable, and with no SetValue
        /// override, so this descriptor only reads the member.
        /// </summary>
        public UserSkillSongObjectDescriptor_SkillId_Property(IZTypeMap typeMap) : base(typeMap, "SkillId", "skillId", typeof(System.String), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).SkillId;
        }
    }


    // Param: UserId [System.String]
    public class UserSkillSongObjectDescriptor_UserId_Property : ZPropertyDescriptor {

        /// <summary>
        /// Carries the tags "Full" and "Owner", the only descriptor here with two tags;
        /// InstrumentType, CreatedAt and DecayedAt carry "Full" alone.
        /// </summary>
        public UserSkillSongObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(System.String), null, new HashSet<string> { "Full", "Owner" }, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).UserId;
        }

        /// <summary>
        /// A direct cast rather than as: null passes through and clears the id, but a non-string
        /// value such as a boxed int throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).UserId = (System.String)val;
        }
    }


    // Param: User [Veldetro.Core.Users.TuneUser]
    public class UserSkillSongObjectDescriptor_User_Property : ZPropertyDescriptor {

        public UserSkillSongObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).User;
        }

        /// <summary>
        /// As-cast, so a value that is not a TuneUser stores null rather than throwing.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).User = val as Veldetro.Core.Users.TuneUser;
        }
    }


    // Param: InstrumentType [Veldetro.Core.Songs.InstrumentType]
    public class UserSkillSongObjectDescriptor_InstrumentType_Property : ZPropertyDescriptor {

        /// <summary>
        /// Observable and reported under the metric name "instrument"; SkillName and HoursPlayed
        /// are the only other observable members here, and HoursPlayed sets no metric name.
        /// </summary>
        public UserSkillSongObjectDescriptor_InstrumentType_Property(IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(Veldetro.Core.Songs.InstrumentType), null, new HashSet<string> { "Full" }, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
            this.MetricName = "instrument";
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).InstrumentType;
        }

        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).InstrumentType = (Veldetro.Core.Songs.InstrumentType)val;
        }
    }


    // Param: SkillName [System.String]
    public class UserSkillSongObjectDescriptor_SkillName_Property : ZPropertyDescriptor {

        /// <summary>
        /// Though excluded from input and output, it is still flagged observable under the metric
        /// "skill_name"; it has no SetValue override, so it is read-only through this descriptor.
        /// </summary>
        public UserSkillSongObjectDescriptor_SkillName_Property(IZTypeMap typeMap) : base(typeMap, "SkillName", "skillName", typeof(System.String), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
            this.IsObservable = true;
            this.MetricName = "skill_name";
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).SkillName;
        }
    }


    // Param: Skill [Veldetro.Core.Skills.Levels.SkillLevel]
    public class UserSkillSongObjectDescriptor_Skill_Property : ZPropertyDescriptor {

        /// <summary>
        /// Skill and SkillMax are configured identically: settable, inherited, null default, no
        /// tags.
        /// </summary>
        public UserSkillSongObjectDescriptor_Skill_Property(IZTypeMap typeMap) : base(typeMap, "Skill", "skill", typeof(Veldetro.Core.Skills.Levels.SkillLevel), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Skill;
        }

        /// <summary>
        /// A cast, not an as-cast, so a val of another type throws instead of being stored as null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Skill = (Veldetro.Core.Skills.Levels.SkillLevel)val;
        }
    }


    // Param: SkillMax [Veldetro.Core.Skills.Levels.SkillLevel]
    public class UserSkillSongObjectDescriptor_SkillMax_Property : ZPropertyDescriptor {

        public UserSkillSongObjectDescriptor_SkillMax_Property(IZTypeMap typeMap) : base(typeMap, "SkillMax", "skillMax", typeof(Veldetro.Core.Skills.Levels.SkillLevel), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).SkillMax;
        }

        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).SkillMax = (Veldetro.Core.Skills.Levels.SkillLevel)val;
        }
    }


    // Param: PracticeWeight [System.Int32]
    public class UserSkillSongObjectDescriptor_PracticeWeight_Property : ZPropertyDescriptor {

        /// <summary>
        /// The default is a boxed Int32 0, matching the declared type; like SkillId this member is
        /// ignored both ways and has no setter.
        /// </summary>
        public UserSkillSongObjectDescriptor_PracticeWeight_Property(IZTypeMap typeMap) : base(typeMap, "PracticeWeight", "practiceWeight", typeof(System.Int32), 0, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).PracticeWeight;
        }
    }


    // Param: Score [System.Int16]
    public class UserSkillSongObjectDescriptor_Score_Property : ZPropertyDescriptor {

        /// <summary>
        /// The default is written (short)0 so it boxes as Int16; an unsuffixed 0 would box as Int32
        /// and no longer match the declared type.
        /// </summary>
        public UserSkillSongObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap, "Score", "score", typeof(System.Int16), (short)0, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Score;
        }

        /// <summary>
        /// Unboxing needs exactly a boxed Int16: a boxed int 5 throws InvalidCastException even
        /// though 5 fits in a short, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Score = (System.Int16)val;
        }
    }


    // Param: Points [System.UInt64]
    public class UserSkillSongObjectDescriptor_Points_Property : ZPropertyDescriptor {

        /// <summary>
        /// 0ul boxes the default as UInt64 for the same reason as Score's (short)0.
        /// </summary>
        public UserSkillSongObjectDescriptor_Points_Property(IZTypeMap typeMap) : base(typeMap, "Points", "points", typeof(System.UInt64), 0ul, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Points;
        }

        /// <summary>
        /// Only a boxed ulong unboxes here; a boxed long 10 throws InvalidCastException rather than
        /// converting.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Points = (System.UInt64)val;
        }
    }


    // Param: PlayCount [System.Int32]
    public class UserSkillSongObjectDescriptor_PlayCount_Property : ZPropertyDescriptor {

        /// <summary>
        /// Default 0 already boxes as Int32, so no suffix is needed.
        /// </summary>
        public UserSkillSongObjectDescriptor_PlayCount_Property(IZTypeMap typeMap) : base(typeMap, "PlayCount", "playCount", typeof(System.Int32), 0, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).PlayCount;
        }

        /// <summary>
        /// A null val throws NullReferenceException on unboxing, so callers cannot clear the count.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).PlayCount = (System.Int32)val;
        }
    }


    // Param: HoursPlayed [System.Double]
    public class UserSkillSongObjectDescriptor_HoursPlayed_Property : ZPropertyDescriptor {

        /// <summary>
        /// 0.0 boxes as Double; observable like InstrumentType but with no MetricName set.
        /// </summary>
        public UserSkillSongObjectDescriptor_HoursPlayed_Property(IZTypeMap typeMap) : base(typeMap, "HoursPlayed", "hoursPlayed", typeof(System.Double), 0.0, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).HoursPlayed;
        }

        /// <summary>
        /// A boxed float or int throws InvalidCastException; only a boxed double is accepted.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).HoursPlayed = (System.Double)val;
        }
    }


    // Param: LastPlayedAt [System.DateTime]
    public class UserSkillSongObjectDescriptor_LastPlayedAt_Property : ZPropertyDescriptor {

        /// <summary>
        /// The default passed is null even though DateTime is a value type, so the base receives no
        /// default for it.
        /// </summary>
        public UserSkillSongObjectDescriptor_LastPlayedAt_Property(IZTypeMap typeMap) : base(typeMap, "LastPlayedAt", "lastPlayedAt", typeof(System.DateTime), null, new HashSet<string>(), null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).LastPlayedAt;
        }

        /// <summary>
        /// Unboxing cast: a null val throws NullReferenceException and any type other than DateTime
        /// throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).LastPlayedAt = (System.DateTime)val;
        }
    }


    // Param: CreatedAt [System.DateTime]
    public class UserSkillSongObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor {

        /// <summary>
        /// Tagged "Full", as is DecayedAt below.
        /// </summary>
        public UserSkillSongObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new HashSet<string> { "Full" }, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).CreatedAt;
        }

        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).CreatedAt = (System.DateTime)val;
        }
    }


    // Param: DecayedAt [System.DateTime]
    public class UserSkillSongObjectDescriptor_DecayedAt_Property : ZPropertyDescriptor {

        /// <summary>
        /// Same configuration as CreatedAt: settable, inherited, null default, tag "Full".
        /// </summary>
        public UserSkillSongObjectDescriptor_DecayedAt_Property(IZTypeMap typeMap) : base(typeMap, "DecayedAt", "decayedAt", typeof(System.DateTime), null, new HashSet<string> { "Full" }, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).DecayedAt;
        }

        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).DecayedAt = (System.DateTime)val;
        }
    }


    // Param: Uuid [System.String]
    public class UserSkillSongObjectDescriptor_Uuid_Property : ZPropertyDescriptor {

        /// <summary>
        /// Read-only: ignored for input and output and with no SetValue override.
        /// </summary>
        public UserSkillSongObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Uuid;
        }
    }


    // Param: EventProperties [System.Collections.Generic.Dictionary`2[System.String,System.Object]]
    public class UserSkillSongObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {

        /// <summary>
        /// Ignored both ways and read-only; the dictionary is returned as the instance holds it.
        /// </summary>
        public UserSkillSongObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String,System.Object>), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).EventProperties;
        }
    }


    // Param: EventTags [System.Collections.Generic.Dictionary`2[System.String,System.Object]]
    public class UserSkillSongObjectDescriptor_EventTags_Property : ZPropertyDescriptor {

        /// <summary>
        /// Same configuration as EventProperties.
        /// </summary>
        public UserSkillSongObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String,System.Object>), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).EventTags;
        }
    }


    // Param: Log [IZ.Core.Observability.Logging.IZLogger]
    public class UserSkillSongObjectDescriptor_Log_Property : ZPropertyDescriptor {

        /// <summary>
        /// Ignored both ways and read-only, like EventProperties and EventTags.
        /// </summary>
        public UserSkillSongObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Log;
        }
    }


    // Param: Context [IZ.Core.Contexts.IZContext]
    public class UserSkillSongObjectDescriptor_Context_Property : ZPropertyDescriptor {

        /// <summary>
        /// The only descriptor here that is ignored for input and output yet still settable, so the
        /// context can be assigned through SetValue.
        /// </summary>
        public UserSkillSongObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o) {
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Context;
        }

        /// <summary>
        /// As-cast, so a val that is not an IZContext clears the context to null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }


    // Method: GetHistories(limit) -> IZ.Core.Api.IZResult`1[Veldetro.Core.Grading.PracticePlanning.UserScoreHistory[]]
    public class UserSkillSongObjectDescriptor_GetHistories_Method : ZMethodDescriptor {

        /// <summary>
        /// Describes GetHistories as a Query with one parameter "limit" of type int? and a null
        /// default, returning IZResult&lt;UserScoreHistory[]&gt;, tagged "History".
        /// </summary>
        public UserSkillSongObjectDescriptor_GetHistories_Method(IZTypeMap typeMap) : base(typeMap, "GetHistories", ApiExecutionType.Query, new List<ZParameterDescriptor> { new ZParameterDescriptor(typeMap, "limit", typeof(System.Nullable<System.Int32>), null, false, false, true) }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Grading.PracticePlanning.UserScoreHistory[]>), new HashSet<string> { "History" }, null, false) {
        }

        public override object Invoke(IZContext context, object o, params object[] args) {
            // args[0] as int? gives the value for a boxed int and null for null or any other type,
            // so a boxed long 10 becomes null (no limit passed) rather than 10; an empty args
            // array throws IndexOutOfRangeException before the cast.
            return (o as Veldetro.Core.Skills.Levels.UserSkillSong ?? throw new NullReferenceException($"{o.GetType()} is not a UserSkillSong")).GetHistories(args[0] as System.Nullable<System.Int32>);
        }
    }
}
