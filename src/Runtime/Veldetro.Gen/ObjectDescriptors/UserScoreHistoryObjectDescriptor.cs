/*
 * Gives code outside UserScoreHistory typed, name-based access to its members through a table of
 * small descriptor classes, one per member. Constructing UserScoreHistoryObjectDescriptor with an
 * IZTypeMap builds each property descriptor with that same map and hands it to LoadProperty, so
 * one descriptor object carries the whole member table. Each property descriptor passes its member
 * name, a camelCase name, the member's CLR type and a default to its base, then sets flags.
 * Callers then use GetValue and SetValue on any UserScoreHistory instance, and each call casts the
 * object and reads or writes one member directly. PlayedNotes, GradedChildren and NotesMissed
 * define GetValue only.
 */
namespace Veldetro.Core.Types.Objects
{
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using Veldetro.Core.Grading.Graded;
    using Veldetro.Core.Grading.PracticePlanning;
    using Veldetro.Core.Recording;
    using Veldetro.Core.Skills.Levels;
    using Veldetro.Core.Songs.Scores;
    using Veldetro.Core.Users;

    /// <summary>
    /// The object-level descriptor: it passes the base the name "UserScoreHistory", the input name
    /// "UserScoreHistoryInput" and the runtime type UserScoreHistory, then fills its member table
    /// in the constructor body.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The two trailing false arguments go to the base as given; registration runs only after
        /// the base constructor has taken the type map and names.
        /// </summary>
        public UserScoreHistoryObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UserScoreHistory", "UserScoreHistoryInput", typeof(UserScoreHistory), false, false)
        {
            // Every descriptor is built from the same typeMap the base received. Id members are
            // loaded just before the object they point at (UserId then User, ScorePartId then
            // ScorePart, and so on).
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_UserId_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_User_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_PlayableIndex_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Skill_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_ScorePartId_Property(typeMap));
            // ScorePart follows ScorePartId; unlike the id, this descriptor is flagged
            // IsOutputIgnored.
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_ScorePart_Property(typeMap));
            // PlayedNotes is registered like the rest even though its descriptor has no SetValue
            // and is not flagged IsSettable.
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_PlayedNotes_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_ScorePartScoreId_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_ScorePartScore_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_CreatedAt_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_GradedAttemptId_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_GradedAttempt_Property(typeMap));
            // MinutesPlayed is the one numeric member loaded here that is observable but not
            // inherited.
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_MinutesPlayed_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Outcome_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_GradedChildren_Property(typeMap));
            // From Points through NotesExtra every descriptor sets the same three flags:
            // IsSettable, IsInherited and IsObservable.
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Points_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Score_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Accuracy_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Timing_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Dynamics_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_TimingAttack_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_TimingRelease_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_NotesHit_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_NoteCount_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_NotesExtra_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_NotesMissed_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Options_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Log_Property(typeMap));
            this.LoadProperty(new UserScoreHistoryObjectDescriptor_Context_Property(typeMap));
        }
    }

    /// <summary>
    /// Descriptor for the string UserId member; the second name passed to the base is the camelCase
    /// form of the first.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default argument is null, and each descriptor gets its own new empty HashSet, so no
        /// two descriptors share that set.
        /// </summary>
        public UserScoreHistoryObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, false)
        {
            // Flags are assigned after the base constructor returns, so they overwrite whatever
            // the base left in them.
            this.IsSettable = true;
        }

        /// <summary>
        /// The same cast pattern is used by every GetValue and SetValue below. The `as` cast
        /// accepts UserScoreHistory or any type derived from it. Any other object throws
        /// NullReferenceException with a message naming its actual type. A null o throws
        /// NullReferenceException from o.GetType() inside the throw expression instead, so that
        /// message is never built.
        /// </summary>
        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).UserId;
        }

        /// <summary>
        /// The direct string cast stores null as given, but any non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).UserId = (string)val;
        }
    }

    /// <summary>
    /// Descriptor for the User member, typed TuneUser and paired with UserId.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).User;
        }

        /// <summary>
        /// Unlike UserId, this uses `as`: a value that is not a TuneUser is stored as null silently
        /// instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).User = val as TuneUser;
        }
    }

    /// <summary>
    /// Descriptor for PlayableIndex, a long member with 0 passed as its default.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_PlayableIndex_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_PlayableIndex_Property(IZTypeMap typeMap) : base(typeMap, "PlayableIndex", "playableIndex", typeof(long), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).PlayableIndex;
        }

        /// <summary>
        /// Unboxing needs a boxed long exactly. A boxed int 3 throws InvalidCastException, while 3L
        /// works, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).PlayableIndex = (long)val;
        }
    }

    /// <summary>
    /// Descriptor for Skill, typed SkillLevel with a null default.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Skill_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Skill_Property(IZTypeMap typeMap) : base(typeMap, "Skill", "skill", typeof(SkillLevel), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Skill;
        }

        /// <summary>
        /// A direct cast rather than `as`, so a value that is not a SkillLevel throws
        /// InvalidCastException instead of becoming null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Skill = (SkillLevel)val;
        }
    }

    /// <summary>
    /// Descriptor for the string ScorePartId, the id half of the ScorePart pair.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartId = (string)val;
        }
    }

    /// <summary>
    /// Descriptor for the ScorePart object member.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new HashSet<string>(), null, false)
        {
            // Marked output-ignored yet still settable; its ScorePartId counterpart carries
            // neither ignore flag.
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePart;
        }

        /// <summary>
        /// As with User, a value of any other type is stored as null rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePart = val as ScorePart;
        }
    }

    /// <summary>
    /// Read-only descriptor for the PlayedNotes list: it does not set IsSettable and does not
    /// override SetValue.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap) : base(typeMap, "PlayedNotes", "playedNotes", typeof(List<PlayedNote>), null, new HashSet<string>(), null, false)
        {
            // This member and GradedChildren and NotesMissed all use the same trio of flags:
            // input-ignored, output-ignored and inherited.
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // Returns whatever the PlayedNotes member yields, null included, with no conversion.
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).PlayedNotes;
        }
    }

    /// <summary>
    /// Descriptor for the string ScorePartScoreId, the id half of the ScorePartScore pair.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartScoreId;
        }

        /// <summary>
        /// Same direct string cast as UserId: null passes, and other types throw
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartScoreId = (string)val;
        }
    }

    /// <summary>
    /// The ScorePartScore member is typed Score, the type, which is distinct from the short Score
    /// member described further down.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>(), null, false)
        {
            // Output-ignored but settable, matching the ScorePart descriptor rather than its id.
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartScore;
        }

        /// <summary>
        /// Uses `as Score`, so a mismatched value becomes null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).ScorePartScore = val as Score;
        }
    }

    /// <summary>
    /// Descriptor for CreatedAt, a System.DateTime member whose default argument is null.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).CreatedAt;
        }

        /// <summary>
        /// Unboxing to DateTime: a null val throws NullReferenceException, and a boxed value of
        /// another type throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).CreatedAt = (System.DateTime)val;
        }
    }

    /// <summary>
    /// Descriptor for the string GradedAttemptId.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_GradedAttemptId_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_GradedAttemptId_Property(IZTypeMap typeMap) : base(typeMap, "GradedAttemptId", "gradedAttemptId", typeof(string), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).GradedAttemptId;
        }

        /// <summary>
        /// Direct string cast, with the same null and type rules as the other id setters.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).GradedAttemptId = (string)val;
        }
    }

    /// <summary>
    /// Descriptor for GradedAttempt. Unlike ScorePart and ScorePartScore, the object half of this
    /// id pair is not marked output-ignored.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_GradedAttempt_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_GradedAttempt_Property(IZTypeMap typeMap) : base(typeMap, "GradedAttempt", "gradedAttempt", typeof(GradedAttempt), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).GradedAttempt;
        }

        /// <summary>
        /// Uses `as GradedAttempt`, so a wrong-typed value is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).GradedAttempt = val as GradedAttempt;
        }
    }

    /// <summary>
    /// Descriptor for MinutesPlayed, a double with a 0 default argument.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_MinutesPlayed_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_MinutesPlayed_Property(IZTypeMap typeMap) : base(typeMap, "MinutesPlayed", "minutesPlayed", typeof(double), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            // Observable without being inherited, the only such combination among the numeric
            // descriptors here.
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).MinutesPlayed;
        }

        /// <summary>
        /// The unboxing needs a boxed double. 1.5 is accepted, but a boxed int 2 or a boxed float
        /// 1.5f throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).MinutesPlayed = (double)val;
        }
    }

    /// <summary>
    /// Descriptor for Outcome, typed ScoringOutcome with a null default.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Outcome_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Outcome_Property(IZTypeMap typeMap) : base(typeMap, "Outcome", "outcome", typeof(ScoringOutcome), null, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Outcome;
        }

        /// <summary>
        /// A direct cast: a value that is not a ScoringOutcome throws InvalidCastException rather
        /// than being stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Outcome = (ScoringOutcome)val;
        }
    }

    /// <summary>
    /// Read-only descriptor for the GradedChildren list of IGradedObject, flagged like PlayedNotes
    /// and likewise without a SetValue override.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_GradedChildren_Property(IZTypeMap typeMap) : base(typeMap, "GradedChildren", "gradedChildren", typeof(List<IGradedObject>), null, new HashSet<string>(), null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // Returns the member's value as-is, null included.
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).GradedChildren;
        }
    }

    /// <summary>
    /// Descriptor for Points, an unsigned 64-bit member.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Points_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Points_Property(IZTypeMap typeMap) : base(typeMap, "Points", "points", typeof(ulong), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Points;
        }

        /// <summary>
        /// Requires a boxed ulong. A boxed long 10L throws InvalidCastException even though the
        /// number fits, so pass 10UL.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Points = (ulong)val;
        }
    }

    /// <summary>
    /// Descriptor for the short Score member; this is a number, not the Score type used by
    /// ScorePartScore.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Score_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap, "Score", "score", typeof(short), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Score;
        }

        /// <summary>
        /// Unboxing to short rejects a boxed int. Storing 85 needs (short)85 to be boxed, and a
        /// plain 85 throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Score = (short)val;
        }
    }

    /// <summary>
    /// Accuracy mirrors Score: a short with a 0 default argument and the same settable, inherited,
    /// observable flags.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Accuracy_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Accuracy_Property(IZTypeMap typeMap) : base(typeMap, "Accuracy", "accuracy", typeof(short), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Accuracy;
        }

        /// <summary>
        /// Same exact-short rule as Score: a boxed int throws.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Accuracy = (short)val;
        }
    }

    /// <summary>
    /// Timing is another short member flagged like Score and Accuracy.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Timing_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Timing_Property(IZTypeMap typeMap) : base(typeMap, "Timing", "timing", typeof(short), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Timing;
        }

        /// <summary>
        /// Requires a boxed short, like the other short setters.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Timing = (short)val;
        }
    }

    /// <summary>
    /// Dynamics completes the group of four short members with identical flags.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_Dynamics_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_Dynamics_Property(IZTypeMap typeMap) : base(typeMap, "Dynamics", "dynamics", typeof(short), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Dynamics;
        }

        /// <summary>
        /// A boxed int or a null val fails here, just as it does in the other short setters.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).Dynamics = (short)val;
        }
    }

    /// <summary>
    /// Descriptor for TimingAttack, one of two decimal members.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_TimingAttack_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_TimingAttack_Property(IZTypeMap typeMap) : base(typeMap, "TimingAttack", "timingAttack", typeof(decimal), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).TimingAttack;
        }

        /// <summary>
        /// Unboxing to decimal rejects a boxed double: 0.25 throws InvalidCastException, while
        /// 0.25m is stored.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).TimingAttack = (decimal)val;
        }
    }

    /// <summary>
    /// TimingRelease matches TimingAttack in type and flags.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_TimingRelease_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_TimingRelease_Property(IZTypeMap typeMap) : base(typeMap, "TimingRelease", "timingRelease", typeof(decimal), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).TimingRelease;
        }

        /// <summary>
        /// Needs a boxed decimal exactly; double and int values throw.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).TimingRelease = (decimal)val;
        }
    }

    /// <summary>
    /// Descriptor for NotesHit, the first of the uint note counters.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_NotesHit_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_NotesHit_Property(IZTypeMap typeMap) : base(typeMap, "NotesHit", "notesHit", typeof(uint), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NotesHit;
        }

        /// <summary>
        /// Requires a boxed uint: a boxed int 12 throws InvalidCastException, and 12u works.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NotesHit = (uint)val;
        }
    }

    /// <summary>
    /// NoteCount is a uint flagged like NotesHit.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_NoteCount_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_NoteCount_Property(IZTypeMap typeMap) : base(typeMap, "NoteCount", "noteCount", typeof(uint), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NoteCount;
        }

        /// <summary>
        /// Same exact-uint unboxing rule as NotesHit.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NoteCount = (uint)val;
        }
    }

    /// <summary>
    /// NotesExtra is a uint flagged like NotesHit and NoteCount.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_NotesExtra_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_NotesExtra_Property(IZTypeMap typeMap) : base(typeMap, "NotesExtra", "notesExtra", typeof(uint), 0, new HashSet<string>(), null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NotesExtra;
        }

        /// <summary>
        /// A boxed uint is required; other numeric boxes throw InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NotesExtra = (uint)val;
        }
    }

    /// <summary>
    /// NotesMissed is the only uint counter given the read-only flag trio, with no IsSettable and
    /// no SetValue override.
    /// </summary>
    public class UserScoreHistoryObjectDescriptor_NotesMissed_Property : ZPropertyDescriptor
    {
        public UserScoreHistoryObjectDescriptor_NotesMissed_Property(IZTypeMap typeMap) : base(typeMap, "NotesMissed", "notesMissed", typeof(uint), 0, new HashSet<string>(), null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // Returns the NotesMissed value from the instance, boxed as a uint.
            return ((o as UserScoreHistory) ?? throw new System.NullReferenceException($"{o.GetType()} is not a UserScoreHistory")).NotesMissed;
        }
    }
}
