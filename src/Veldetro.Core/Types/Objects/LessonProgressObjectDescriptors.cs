/*
 * Describes the LessonProgressChallenge and LessonProgress types to the IZ API type system, with
 * one small descriptor class per exposed property or method. Each property descriptor passes the
 * ZPropertyDescriptor base its PascalCase and camelCase names, CLR type, default value, a tag set,
 * an authorization value and a final flag. It then reads, and where settable writes, the matching
 * member of a target object after a pattern-match type check. Method descriptors wrap
 * parameterless query methods the same way and ignore the context and arguments they are handed.
 * LessonProgressObjectDescriptor builds its property and method descriptors in its constructor
 * with its own TypeMap and loads each one, so they all share one map.
 */
using System;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects {

    /// <summary>
    /// Describes LessonProgressChallenge.LessonProgressUser, a TuneUser tagged "Full". IsSettable
    /// is turned on here alongside the SetValue override. The ignored descriptors further down that
    /// have no setter leave IsSettable unset.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_LessonProgressUser_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_LessonProgressUser_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressUser", "lessonProgressUser", typeof(Veldetro.Core.Users.TuneUser), default(Veldetro.Core.Users.TuneUser), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        /// <summary>
        /// The pattern match both checks and casts the target, and any other type ends in a
        /// NullReferenceException that names the actual type. A null target also fails the match,
        /// and then o.GetType() itself throws NullReferenceException before the message is built.
        /// </summary>
        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.LessonProgressUser;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Because this uses as, a null val clears the user and a val of any other type also
            // stores null, with no exception.
            co.LessonProgressUser = val as Veldetro.Core.Users.TuneUser;
        }
    }

    /// <summary>
    /// Describes ChallengeId, a plain string with an empty tag set and a settable pair of
    /// accessors.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_ChallengeId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_ChallengeId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ChallengeId", "challengeId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.ChallengeId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // The ! only silences nullability analysis, so a null val is still stored as null. A
            // non-string val, such as a boxed int, throws InvalidCastException instead of being
            // converted.
            co.ChallengeId = (System.String)(val!);
        }
    }

    /// <summary>
    /// Describes the Challenge navigation member, a LessonChallenge tagged "Full" like the other
    /// reference-typed entity members in this file.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_Challenge_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_Challenge_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Challenge", "challenge", typeof(Veldetro.Core.Lessons.LessonChallenge), default(Veldetro.Core.Lessons.LessonChallenge), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.Challenge;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // A LessonChallenge instance is stored by reference, not copied. Null or a value of
            // another type leaves Challenge null.
            co.Challenge = val as Veldetro.Core.Lessons.LessonChallenge;
        }
    }

    /// <summary>
    /// Describes LessonProgressLessonId, the string key that sits beside the LessonProgressLesson
    /// object member described next.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_LessonProgressLessonId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_LessonProgressLessonId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressLessonId", "lessonProgressLessonId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.LessonProgressLessonId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Same cast rule as ChallengeId: null passes through and a non-string value throws
            // InvalidCastException.
            co.LessonProgressLessonId = (System.String)(val!);
        }
    }

    /// <summary>
    /// Describes LessonProgressLesson, a Lesson reference tagged "Full".
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_LessonProgressLesson_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_LessonProgressLesson_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressLesson", "lessonProgressLesson", typeof(Veldetro.Core.Lessons.Lesson), default(Veldetro.Core.Lessons.Lesson), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.LessonProgressLesson;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // A wrong-typed val becomes null through as, so the lesson reference is cleared rather
            // than rejected.
            co.LessonProgressLesson = val as Veldetro.Core.Lessons.Lesson;
        }
    }

    /// <summary>
    /// Describes CoinReward, an unsigned 32-bit count whose default is 0.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_CoinReward_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_CoinReward_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CoinReward", "coinReward", typeof(System.UInt32), default(System.UInt32), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.CoinReward;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Unboxing to UInt32 needs a boxed uint exactly. A boxed int 5 throws
            // InvalidCastException and must arrive as 5u, and a null val throws
            // NullReferenceException despite the ! operator.
            co.CoinReward = (System.UInt32)(val!);
        }
    }

    /// <summary>
    /// Describes AttemptCount, another UInt32 member, defaulting to 0 and settable.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_AttemptCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_AttemptCount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "AttemptCount", "attemptCount", typeof(System.UInt32), default(System.UInt32), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.AttemptCount;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Follows the same unboxing rule as CoinReward: a boxed long 2 or int 2 throws, and
            // only a boxed uint 2 is stored.
            co.AttemptCount = (System.UInt32)(val!);
        }
    }

    /// <summary>
    /// Describes LastSkillLevel as Nullable&lt;SkillLevel&gt;. The final base argument is true
    /// here, and in this file it is true for exactly the Nullable&lt;...&gt; members:
    /// LastSkillLevel, both UpdatedAt members, CurrentStepOrder and CompletedAt.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_LastSkillLevel_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_LastSkillLevel_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LastSkillLevel", "lastSkillLevel", typeof(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), default(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.LastSkillLevel;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // For a boxed SkillLevel, as Nullable<SkillLevel> yields that level. For null or any
            // other type it yields null, so an unrecognised value clears the level instead of
            // throwing.
            co.LastSkillLevel = val as System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>;
        }
    }

    /// <summary>
    /// Describes CompletionState, a non-nullable LessonProgressChallengeState whose default is the
    /// enum's zero value.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_CompletionState_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_CompletionState_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CompletionState", "completionState", typeof(Veldetro.Core.Lessons.LessonProgressChallengeState), default(Veldetro.Core.Lessons.LessonProgressChallengeState), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.CompletionState;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Unboxing a null val throws NullReferenceException, so unlike LastSkillLevel this
            // member cannot be cleared through the descriptor.
            co.CompletionState = (Veldetro.Core.Lessons.LessonProgressChallengeState)(val!);
        }
    }

    /// <summary>
    /// Describes CreatedAt as a non-nullable DateTime, defaulting to DateTime.MinValue.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), default(System.DateTime), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.CreatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // A boxed DateTime is copied in. Null throws NullReferenceException, and a
            // DateTimeOffset or a timestamp string is not converted and throws
            // InvalidCastException.
            co.CreatedAt = (System.DateTime)(val!);
        }
    }

    /// <summary>
    /// Describes UpdatedAt as Nullable&lt;DateTime&gt;, so an absent update time is representable.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.UpdatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // A timestamp string is not parsed: as returns null and UpdatedAt becomes null. Only a
            // boxed DateTime or null gives a meaningful result.
            co.UpdatedAt = val as System.Nullable<System.DateTime>;
        }
    }

    /// <summary>
    /// Describes Uuid as ignored on both input and output and flagged as inherited. It has no
    /// SetValue override and IsSettable is not set, so only reads go through this descriptor.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Returns whatever Uuid holds, including null, without any formatting.
            return co.Uuid;
        }
    }

    /// <summary>
    /// Describes EventProperties, a string-to-object dictionary, ignored for input and output,
    /// inherited, and read-only here.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Hands back the dictionary instance itself, so callers that change it change the
            // object's own EventProperties.
            return co.EventProperties;
        }
    }

    /// <summary>
    /// Describes EventTags with the same shape and flags as EventProperties: read-only, inherited
    /// and ignored both ways.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.EventTags;
        }
    }

    /// <summary>
    /// Describes Log, an IZLogger, ignored both ways and inherited, with only a getter.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.Log;
        }
    }

    /// <summary>
    /// Describes Context as ignored for input and output yet settable, which makes it the one
    /// ignored member in this file that can be written through SetValue.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressChallengeObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.Context;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // An IZContext is stored by reference, and any other value stores null.
            co.Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    /// <summary>
    /// Describes GetLessonProgressUser as a Query with an empty parameter list, a declared result
    /// of IZResult&lt;TuneUser&gt; and the "Full" tag.
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_GetLessonProgressUser_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        public LessonProgressChallengeObjectDescriptor_GetLessonProgressUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetLessonProgressUser", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // The context and args passed to Invoke are not used. The call forwards to the
            // parameterless method and returns its result unchanged, which may be null since
            // Invoke returns object?.
            return co.GetLessonProgressUser();
        }
    }

    /// <summary>
    /// Describes GetChallenge as a parameterless Query returning IZResult&lt;LessonChallenge&gt;,
    /// tagged "Full".
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_GetChallenge_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        public LessonProgressChallengeObjectDescriptor_GetChallenge_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetChallenge", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.LessonChallenge>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            // Same forwarding as GetLessonProgressUser: the type check throws for a
            // non-LessonProgressChallenge target, and then the method runs with no arguments.
            return co.GetChallenge();
        }
    }

    /// <summary>
    /// Describes GetLessonProgressLesson as a parameterless Query returning IZResult&lt;Lesson&gt;,
    /// tagged "Full".
    /// </summary>
    public class LessonProgressChallengeObjectDescriptor_GetLessonProgressLesson_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        public LessonProgressChallengeObjectDescriptor_GetLessonProgressLesson_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetLessonProgressLesson", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.Lesson>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
            }
            return co.GetLessonProgressLesson();
        }
    }

    /// <summary>
    /// Object descriptor for LessonProgress, passing the base the output name "LessonProgress", the
    /// input name "LessonProgressInput" and the CLR type, along with two false flags and a zero.
    /// </summary>
    public class LessonProgressObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor{

        /// <summary>
        /// Loads 18 property descriptors and then 5 method descriptors, in the order listed. Each
        /// gets this.TypeMap, the map given to the base constructor, so all members resolve types
        /// against the same map.
        /// </summary>
        public LessonProgressObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgress", "LessonProgressInput", typeof(Veldetro.Core.Lessons.LessonProgress), false, false, 0){
            this.LoadProperty(new LessonProgressObjectDescriptor_UserId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_User_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_LessonId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Lesson_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_CurrentStepId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_CurrentStep_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_CurrentStepOrder_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_CompletedAt_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_IsComplete_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Challenges_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Quizzes_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_CreatedAt_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_UpdatedAt_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Uuid_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_EventProperties_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_EventTags_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Log_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressObjectDescriptor_Context_Property(this.TypeMap));
            this.LoadMethod(new LessonProgressObjectDescriptor_GetUser_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressObjectDescriptor_GetLesson_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressObjectDescriptor_GetChallenges_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressObjectDescriptor_GetQuizzes_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressObjectDescriptor_GetCurrentStep_Method(this.TypeMap));
        }
    }

    /// <summary>
    /// Describes UserId, a string tagged "Full", unlike the untagged ChallengeId and LessonId keys.
    /// </summary>
    public class LessonProgressObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.UserId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // A null UserId is accepted and stored, and a non-string val throws
            // InvalidCastException.
            co.UserId = (System.String)(val!);
        }
    }

    /// <summary>
    /// Describes User, the TuneUser object that pairs with UserId. Setting one does not update the
    /// other through these descriptors.
    /// </summary>
    public class LessonProgressObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), default(Veldetro.Core.Users.TuneUser), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.User;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // A val that is not a TuneUser stores null in User instead of raising an error.
            co.User = val as Veldetro.Core.Users.TuneUser;
        }
    }

    /// <summary>
    /// Describes LessonId as an untagged, settable string.
    /// </summary>
    public class LessonProgressObjectDescriptor_LessonId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_LessonId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonId", "lessonId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.LessonId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // Strings pass straight through. A Guid or other non-string val throws
            // InvalidCastException rather than being formatted.
            co.LessonId = (System.String)(val!);
        }
    }

    /// <summary>
    /// Describes Lesson, the Lesson object tagged "Full" that pairs with LessonId.
    /// </summary>
    public class LessonProgressObjectDescriptor_Lesson_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_Lesson_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Lesson", "lesson", typeof(Veldetro.Core.Lessons.Lesson), default(Veldetro.Core.Lessons.Lesson), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Lesson;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // A wrong-typed val clears Lesson through as.
            co.Lesson = val as Veldetro.Core.Lessons.Lesson;
        }
    }

    /// <summary>
    /// Describes CurrentStepId, the string key of the step the progress points at.
    /// </summary>
    public class LessonProgressObjectDescriptor_CurrentStepId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_CurrentStepId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CurrentStepId", "currentStepId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.CurrentStepId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            co.CurrentStepId = (System.String)(val!);
        }
    }

    /// <summary>
    /// Describes CurrentStep, a LessonStep reference tagged "Full", settable independently of
    /// CurrentStepId and CurrentStepOrder.
    /// </summary>
    public class LessonProgressObjectDescriptor_CurrentStep_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_CurrentStep_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CurrentStep", "currentStep", typeof(Veldetro.Core.Lessons.LessonStep), default(Veldetro.Core.Lessons.LessonStep), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.CurrentStep;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // A LessonStep is stored by reference, and null or any other type stores null.
            co.CurrentStep = val as Veldetro.Core.Lessons.LessonStep;
        }
    }

    /// <summary>
    /// Describes CurrentStepOrder as Nullable&lt;Int32&gt;, so no current position can be
    /// represented as null.
    /// </summary>
    public class LessonProgressObjectDescriptor_CurrentStepOrder_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_CurrentStepOrder_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CurrentStepOrder", "currentStepOrder", typeof(System.Nullable<System.Int32>), default(System.Nullable<System.Int32>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.CurrentStepOrder;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // Only a boxed int or null has any effect. A boxed long 3 or uint 3 is not
            // Nullable<int>, so as yields null and the order is cleared.
            co.CurrentStepOrder = val as System.Nullable<System.Int32>;
        }
    }

    /// <summary>
    /// Describes CompletedAt as Nullable&lt;DateTime&gt;, null while no completion time is
    /// recorded.
    /// </summary>
    public class LessonProgressObjectDescriptor_CompletedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_CompletedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CompletedAt", "completedAt", typeof(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.CompletedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // As with UpdatedAt, a non-DateTime val such as a string clears CompletedAt instead of
            // throwing.
            co.CompletedAt = val as System.Nullable<System.DateTime>;
        }
    }

    /// <summary>
    /// Describes IsComplete as ignored for input and output and not marked inherited. There is no
    /// setter, so its value can only be read here.
    /// </summary>
    public class LessonProgressObjectDescriptor_IsComplete_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_IsComplete_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IsComplete", "isComplete", typeof(System.Boolean), default(System.Boolean), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.IsComplete;
        }
    }

    /// <summary>
    /// Describes Challenges, a List of LessonProgressChallenge tagged "Full". Its element type is
    /// the one described by the descriptors at the top of this file.
    /// </summary>
    public class LessonProgressObjectDescriptor_Challenges_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_Challenges_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Challenges", "challenges", typeof(System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressChallenge>), default(System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressChallenge>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Challenges;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // as requires exactly List<LessonProgressChallenge>. An array or other sequence of the
            // same items yields null, and a matching list replaces the whole reference, with
            // nothing merged or copied.
            co.Challenges = val as System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressChallenge>;
        }
    }

    /// <summary>
    /// Describes Quizzes, a List of LessonProgressQuiz tagged "Full" and settable.
    /// </summary>
    public class LessonProgressObjectDescriptor_Quizzes_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_Quizzes_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Quizzes", "quizzes", typeof(System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressQuiz>), default(System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressQuiz>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Quizzes;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // Same rule as Challenges: only a List<LessonProgressQuiz> is kept, and any other
            // collection type sets Quizzes to null.
            co.Quizzes = val as System.Collections.Generic.List<Veldetro.Core.Lessons.LessonProgressQuiz>;
        }
    }

    /// <summary>
    /// Describes the LessonProgress CreatedAt, a non-nullable DateTime defaulting to
    /// DateTime.MinValue.
    /// </summary>
    public class LessonProgressObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), default(System.DateTime), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.CreatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // Null throws NullReferenceException, and a value that is not a boxed DateTime throws
            // InvalidCastException.
            co.CreatedAt = (System.DateTime)(val!);
        }
    }

    /// <summary>
    /// Describes the LessonProgress UpdatedAt as Nullable&lt;DateTime&gt;, with the final base flag
    /// true like the other nullable members.
    /// </summary>
    public class LessonProgressObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonProgressObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.UpdatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            // A boxed DateTime sets the time. Null or any other type leaves UpdatedAt null.
            co.UpdatedAt = val as System.Nullable<System.DateTime>;
        }
    }
}
