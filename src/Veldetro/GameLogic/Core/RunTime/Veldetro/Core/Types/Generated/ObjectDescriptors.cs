/*
 * Describes the members of UserScoreHistory and UserScoreSession to the IZ type map so they can be
 * read and written by name instead of by direct member access. Each class derives from
 * ZPropertyDescriptor and covers one member. Its constructor passes the member's PascalCase and
 * camelCase names, its CLR type and its default to the base, then sets capability flags. It
 * overrides GetValue, and SetValue exactly where IsSettable is set, to reach that member on a
 * target cast with as. UserScoreSessionObjectDescriptor builds the session type's descriptor set
 * by loading one property descriptor per member and then two method descriptors, all built from
 * the same typeMap. No state is shared between descriptors beyond that typeMap; every read and
 * write goes straight to the target object.
 */
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Exposes UserScoreHistory.Options as a GradingOptions value with a null default and an empty
    /// string set. It is one of only two history properties, with Context, that are settable while
    /// flagged as ignored for both input and output.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Options_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Options_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Options", "options", typeof(Veldetro.Core.Grading.Gradings.GradingOptions), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            // The flags are independent booleans. Ignoring input and output here does not stop
            // IsSettable from being true, so the SetValue override below stays part of this
            // descriptor's surface.
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            // Every UserScoreHistory descriptor in this file sets IsInherited, while none of the
            // UserScoreSession descriptors do; keep that split when adding a member to either
            // type.
            this.IsInherited = true;
        }

        /// <summary>
        /// The as cast yields null for any object that is not a UserScoreHistory or a subclass of
        /// it, and the ?? then throws a NullReferenceException naming the runtime type. A null o
        /// fails one step earlier: building the message calls o.GetType(), which throws a plain
        /// NullReferenceException with no message. Every getter and setter in this file uses the
        /// same guard.
        /// </summary>
        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Options;
        }

        /// <summary>
        /// val as GradingOptions never throws for a wrong type: a value of any other type is stored
        /// as null, so passing, for example, a string clears Options rather than being rejected.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Options = val as Veldetro.Core.Grading.Gradings.GradingOptions;
        }
    }

    public class UserScoreHistoryObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Id is the only history property here that is settable and not flagged as ignored for
        /// input or output.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Id;
        }

        /// <summary>
        /// (System.String)val lets a null value through, because a null reference converts to
        /// string. A non-string value, such as a boxed int, throws InvalidCastException, unlike the
        /// as casts used for the object-typed members.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Id = (System.String)val;
        }
    }

    public class UserScoreHistoryObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId is the only history property whose last base argument is true. IsSettable is never
        /// set, and the class overrides only GetValue.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, true)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).KeyId;
        }
    }

    /// <summary>
    /// ItemId, Uuid, EventProperties, EventTags and Log all share this read-only shape: ignored for
    /// input and output, inherited, and with only a GetValue override.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ItemId;
        }
    }

    /// <summary>
    /// Same read-only pattern as ItemId, exposing the Uuid string.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Uuid;
        }
    }

    public class UserScoreHistoryObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as Dictionary&lt;string, object&gt;, the same declared type EventTags uses below;
        /// the getter returns whatever the target's property returns.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).EventProperties;
        }
    }

    public class UserScoreHistoryObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).EventTags;
        }
    }

    public class UserScoreHistoryObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Exposes the target's IZLogger under the name Log; it is read-only and flagged out of
        /// input and output like the other ignored history members.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Log;
        }
    }

    public class UserScoreHistoryObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is typed as the IZContext interface, so any implementation is accepted on write.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Context;
        }

        /// <summary>
        /// val as IZContext keeps any object implementing the interface. Anything else, including
        /// null, leaves Context null.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreHistory ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    /// <summary>
    /// Registers UserScoreSession under the name UserScoreSession, with UserScoreSessionInput as
    /// the second name. The remaining base arguments are false, false and 0.
    /// </summary>
    public class UserScoreSessionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public UserScoreSessionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserScoreSession", "UserScoreSessionInput", typeof(Veldetro.Core.Grading.PracticePlanning.UserScoreSession), false, false, 0)

        {
            // Each call hands the base a freshly built descriptor sharing this typeMap. There are
            // 26 property loads in call order, followed by 2 method loads. A descriptor class only
            // joins this object descriptor if it is loaded here, so a new UserScoreSession member
            // needs both its class and a call in this list.
            this.LoadProperty(new UserScoreSessionObjectDescriptor_UserId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_User_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_PracticeSessionId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_PracticeSession_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_ScorePartId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_ScorePart_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_ScorePartScoreId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_ScorePartScore_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_AttemptCount_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Attempts_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Minutes_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_WarmUpKeySig_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_WarmUpKeySignature_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_LessonChallenge_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_LessonChallengeId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_CreatedAt_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_UpdatedAt_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_NextGradingOptions_Property(typeMap));
            // These last eight loads cover Id, KeyId, ItemId, Uuid, EventProperties, EventTags,
            // Log and Context. Those are the same member names handled by the UserScoreHistory
            // descriptors above, but here they go through UserScoreSession-specific descriptor
            // classes.
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Log_Property(typeMap));
            this.LoadProperty(new UserScoreSessionObjectDescriptor_Context_Property(typeMap));
            // Methods load only after every property. Their names match the PracticeSession and
            // NextGradingOptions properties, which are the two session properties in this file
            // that pass a set holding one null entry instead of an empty set.
            this.LoadMethod(new UserScoreSessionObjectDescriptor_GetPracticeSession_Method(typeMap));
            this.LoadMethod(new UserScoreSessionObjectDescriptor_GetNextGradingOptions_Method(typeMap));
        }
    }

    /// <summary>
    /// Writing UserId through this descriptor leaves User unchanged, and writing User leaves UserId
    /// unchanged, because each descriptor touches only its own member. The same holds for the other
    /// id/object pairs below: PracticeSession, ScorePart, ScorePartScore and LessonChallenge.
    /// </summary>
    public class UserScoreSessionObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            // Unlike the history descriptors, session descriptors never set IsInherited, and every
            // session descriptor in this file sets IsSettable.
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).UserId;
        }

        /// <summary>
        /// As with the history Id, a null value is accepted and a non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).UserId = (System.String)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as TuneUser, and both readable and settable with no ignore flags.
        /// </summary>
        public UserScoreSessionObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).User;
        }

        /// <summary>
        /// A value that is not a TuneUser is stored as null rather than rejected.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).User = val as Veldetro.Core.Users.TuneUser;
        }
    }

    public class UserScoreSessionObjectDescriptor_PracticeSessionId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_PracticeSessionId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeSessionId", "practiceSessionId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).PracticeSessionId;
        }

        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).PracticeSessionId = (System.String)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_PracticeSession_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The collection initializer {null} adds a single null element, so this set has Count 1,
        /// where the other descriptors pass an empty set with Count 0.
        /// </summary>
        public UserScoreSessionObjectDescriptor_PracticeSession_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeSession", "practiceSession", typeof(Veldetro.Core.Grading.PracticePlanning.UserPracticeSession), null, new System.Collections.Generic.HashSet<string>{null}, null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).PracticeSession;
        }

        /// <summary>
        /// val as UserPracticeSession turns a wrong-typed value into null, which clears
        /// PracticeSession without changing PracticeSessionId.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).PracticeSession = val as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession;
        }
    }

    public class UserScoreSessionObjectDescriptor_ScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_ScorePartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartId;
        }

        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartId = (System.String)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_ScorePart_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ScorePart, ScorePartScore and Attempts are flagged IsOutputIgnored but not
        /// IsInputIgnored, and are also settable.
        /// </summary>
        public UserScoreSessionObjectDescriptor_ScorePart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePart;
        }

        /// <summary>
        /// A value that is not a ScorePart, or a subclass of it, is stored as null.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
        }
    }

    public class UserScoreSessionObjectDescriptor_ScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_ScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartScoreId;
        }

        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartScoreId = (System.String)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as Score, with the same output-ignored, settable flags as ScorePart.
        /// </summary>
        public UserScoreSessionObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartScore;
        }

        /// <summary>
        /// Any value that is not a Score becomes null on write.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).ScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
        }
    }

    public class UserScoreSessionObjectDescriptor_AttemptCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The default 0 is a boxed int, matching typeof(int).
        /// </summary>
        public UserScoreSessionObjectDescriptor_AttemptCount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "AttemptCount", "attemptCount", typeof(int), 0, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).AttemptCount;
        }

        /// <summary>
        /// (System.Int32)val unboxes, so it needs exactly a boxed int. val = 3 works, but val = 3L
        /// (a boxed long) or a boxed short throws InvalidCastException, and a null val throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).AttemptCount = (System.Int32)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_Attempts_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Attempts and AttemptCount are written independently. Setting a five-item list here
        /// leaves AttemptCount at whatever value it already had.
        /// </summary>
        public UserScoreSessionObjectDescriptor_Attempts_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Attempts", "attempts", typeof(System.Collections.Generic.List<Veldetro.Core.Grading.Graded.GradedAttempt>), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Attempts;
        }

        /// <summary>
        /// The as cast needs a List&lt;GradedAttempt&gt; or a subclass of it. A GradedAttempt[]
        /// array or any other collection type is stored as null.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Attempts = val as System.Collections.Generic.List<Veldetro.Core.Grading.Graded.GradedAttempt>;
        }
    }

    public class UserScoreSessionObjectDescriptor_Minutes_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Declared as double with a default of 0.
        /// </summary>
        public UserScoreSessionObjectDescriptor_Minutes_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Minutes", "minutes", typeof(double), 0, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
            // Minutes is the only property in this file flagged IsObservable.
            this.IsObservable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Minutes;
        }

        /// <summary>
        /// (System.Double)val needs a boxed double. val = 12.5 works, while val = 12 (a boxed int)
        /// throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).Minutes = (System.Double)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_WarmUpKeySig_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// A ushort member with a default of 0, exposed as a plain settable value.
        /// </summary>
        public UserScoreSessionObjectDescriptor_WarmUpKeySig_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WarmUpKeySig", "warmUpKeySig", typeof(ushort), 0, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).WarmUpKeySig;
        }

        /// <summary>
        /// (System.UInt16)val unboxes only a boxed ushort. (ushort)3 works, while a boxed int 3
        /// throws InvalidCastException.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).WarmUpKeySig = (System.UInt16)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_WarmUpKeySignature_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// WarmUpKeySignature passes true as the last base argument and is ignored for input and
        /// output, yet it is settable. Writing it does not update WarmUpKeySig, and writing
        /// WarmUpKeySig does not update it.
        /// </summary>
        public UserScoreSessionObjectDescriptor_WarmUpKeySignature_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WarmUpKeySignature", "warmUpKeySignature", typeof(Veldetro.Core.Songs.Scores.Signatures.KeySignature), null, new System.Collections.Generic.HashSet<string>(), null, true)

        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).WarmUpKeySignature;
        }

        /// <summary>
        /// A value that is not a KeySignature is stored as null.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).WarmUpKeySignature = val as Veldetro.Core.Songs.Scores.Signatures.KeySignature;
        }
    }

    public class UserScoreSessionObjectDescriptor_LessonChallenge_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// LessonChallenge and LessonChallengeId both pass true as the last base argument, like
        /// KeyId, WarmUpKeySignature and UpdatedAt.
        /// </summary>
        public UserScoreSessionObjectDescriptor_LessonChallenge_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonChallenge", "lessonChallenge", typeof(Veldetro.Core.Lessons.LessonChallenge), null, new System.Collections.Generic.HashSet<string>(), null, true)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).LessonChallenge;
        }

        /// <summary>
        /// A value that is not a LessonChallenge is stored as null, and LessonChallengeId is left
        /// as it was.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).LessonChallenge = val as Veldetro.Core.Lessons.LessonChallenge;
        }
    }

    public class UserScoreSessionObjectDescriptor_LessonChallengeId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserScoreSessionObjectDescriptor_LessonChallengeId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonChallengeId", "lessonChallengeId", typeof(string), null, new System.Collections.Generic.HashSet<string>(), null, true)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).LessonChallengeId;
        }

        /// <summary>
        /// A null value is accepted, and a non-string value throws InvalidCastException.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).LessonChallengeId = (System.String)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// CreatedAt is a non-nullable DateTime whose base default is passed as null.
        /// </summary>
        public UserScoreSessionObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new System.Collections.Generic.HashSet<string>(), null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).CreatedAt;
        }

        /// <summary>
        /// (System.DateTime)val unboxes, so a null val throws NullReferenceException and a value of
        /// any other type throws InvalidCastException. CreatedAt can only be written with a real
        /// DateTime.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).CreatedAt = (System.DateTime)val;
        }
    }

    public class UserScoreSessionObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// UpdatedAt is typed as the nullable DateTime? and passes true as the last base argument,
        /// unlike CreatedAt.
        /// </summary>
        public UserScoreSessionObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(System.DateTime?), null, new System.Collections.Generic.HashSet<string>(), null, true)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).UpdatedAt;
        }

        /// <summary>
        /// val as DateTime? unwraps a boxed DateTime to its value. Null, or a value of another type
        /// such as a string, sets UpdatedAt to null instead of throwing.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).UpdatedAt = val as System.DateTime?;
        }
    }

    public class UserScoreSessionObjectDescriptor_NextGradingOptions_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Uses the same GradingOptions type as UserScoreHistory.Options, but with the
        /// single-null-entry set that PracticeSession also uses.
        /// </summary>
        public UserScoreSessionObjectDescriptor_NextGradingOptions_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "NextGradingOptions", "nextGradingOptions", typeof(Veldetro.Core.Grading.Gradings.GradingOptions), null, new System.Collections.Generic.HashSet<string>{null}, null, false)

        {
            this.IsSettable = true;
        }

        public override object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).NextGradingOptions;
        }

        /// <summary>
        /// A value that is not a GradingOptions is stored as null.
        /// </summary>
        public override void SetValue(System.Object o, System.Object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserScoreSession ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreSession")).NextGradingOptions = val as Veldetro.Core.Grading.Gradings.GradingOptions;
        }
    }
}
