/*
 * Describes LessonChallenge for the IZ type map. The object descriptor's constructor registers
 * twenty-five property descriptors, and each class below reads one LessonChallenge member and most
 * of them also write it. Every accessor pattern-matches the untyped target to LessonChallenge and
 * throws a NullReferenceException naming the actual type on a mismatch. Setters split by member
 * type: strings and plain value types use a direct cast that throws on a wrong type, while object
 * and nullable members use as, which turns a wrong type into null. The final group covers
 * inherited members, most of them ignored for input and output.
 */
using System;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects {

    public class LessonChallengeObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor{

        /// <summary>
        /// Each id property is registered directly before the object of the same name: LessonId
        /// then Lesson, StepId then Step, and so on. The inherited members follow, starting at Id.
        /// Each descriptor receives this.TypeMap rather than the constructor parameter.
        /// </summary>
        public LessonChallengeObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonChallenge", "LessonChallengeInput", typeof(Veldetro.Core.Lessons.LessonChallenge), false, false, 0){
            this.LoadProperty(new LessonChallengeObjectDescriptor_LessonId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Lesson_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_StepId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Step_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_InstrumentType_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_ScorePartScoreId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_ScorePartScore_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_ScorePartId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_ScorePart_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_PlayableIndex_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_PlayableId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_PassingLevel_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_StartingLevel_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Flags_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_MinRewardCoins_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_MaxRewardCoins_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_MaxAttempts_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Id_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_KeyId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_ItemId_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Uuid_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_EventProperties_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_EventTags_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Log_Property(this.TypeMap));
            this.LoadProperty(new LessonChallengeObjectDescriptor_Context_Property(this.TypeMap));
        }
    }

    public class LessonChallengeObjectDescriptor_LessonId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The tag set is empty here. Only Lesson and Step among these descriptors carry the Full
        /// tag.
        /// </summary>
        public LessonChallengeObjectDescriptor_LessonId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonId", "lessonId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            // A null target fails the pattern match as well. The message is then built from
            // o.GetType(), and that call itself throws the NullReferenceException. The same holds
            // for every accessor in this file.
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.LessonId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The null-forgiving operator only silences the compiler: a null val still stores
            // null, while a non-string such as a boxed 5 throws InvalidCastException.
            co.LessonId = (System.String)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_Lesson_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Tagged Full, like Step. Every other property descriptor in this file passes an empty tag
        /// set.
        /// </summary>
        public LessonChallengeObjectDescriptor_Lesson_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Lesson", "lesson", typeof(Veldetro.Core.Lessons.Lesson), default(Veldetro.Core.Lessons.Lesson), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.Lesson;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Because of as, a value of the wrong type clears Lesson instead of throwing. LessonId
            // is not updated to match the new object.
            co.Lesson = val as Veldetro.Core.Lessons.Lesson;
        }
    }

    public class LessonChallengeObjectDescriptor_StepId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_StepId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StepId", "stepId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.StepId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Null stores null. Any non-string value throws InvalidCastException, as for LessonId.
            co.StepId = (System.String)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_Step_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The Full tag is shared only with Lesson, the other object-typed member whose id is
        /// registered just before it.
        /// </summary>
        public LessonChallengeObjectDescriptor_Step_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Step", "step", typeof(Veldetro.Core.Lessons.LessonStep), default(Veldetro.Core.Lessons.LessonStep), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.Step;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Assignment through as means a non-LessonStep value clears Step silently. StepId
            // stays as it was.
            co.Step = val as Veldetro.Core.Lessons.LessonStep;
        }
    }

    public class LessonChallengeObjectDescriptor_InstrumentType_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The default passed to the base is default(InstrumentType), the enum's zero value.
        /// </summary>
        public LessonChallengeObjectDescriptor_InstrumentType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(Veldetro.Core.Songs.InstrumentType), default(Veldetro.Core.Songs.InstrumentType), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The enum comes back boxed as InstrumentType. Callers unbox it to that enum type.
            return co.InstrumentType;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The unbox needs a boxed InstrumentType. Null throws NullReferenceException instead
            // of storing the zero value, and a boxed value of an unrelated type such as a string
            // throws InvalidCastException.
            co.InstrumentType = (Veldetro.Core.Songs.InstrumentType)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_ScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_ScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.ScorePartScoreId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // A string or null is stored as given, and any other type throws InvalidCastException.
            co.ScorePartScoreId = (System.String)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), default(Veldetro.Core.Songs.Scores.Score), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            // Flagged output-ignored yet still settable. ScorePartScoreId, registered just before
            // it, carries neither ignore flag.
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.ScorePartScore;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // A value that is not a Score is stored as null, and ScorePartScoreId is left
            // unchanged.
            co.ScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
        }
    }

    public class LessonChallengeObjectDescriptor_ScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_ScorePartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.ScorePartId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Same cast rule as the other string ids: null passes through, and non-strings throw
            // InvalidCastException.
            co.ScorePartId = (System.String)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_ScorePart_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_ScorePart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), default(Veldetro.Core.Songs.Scores.ScorePart), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            // Like ScorePartScore, the ScorePart object is output-ignored and settable, while its
            // id property carries no ignore flag.
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.ScorePart;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Assignment through as turns a wrong-typed value into null, clearing ScorePart
            // without an exception.
            co.ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
        }
    }

    public class LessonChallengeObjectDescriptor_PlayableIndex_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// PlayableIndex is typed Int64 with a default of 0. Unlike PlayableId beside it, it is
        /// settable.
        /// </summary>
        public LessonChallengeObjectDescriptor_PlayableIndex_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayableIndex", "playableIndex", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The long comes back boxed. Unboxing the result as int throws, so readers must unbox
            // to long.
            return co.PlayableIndex;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The caller must box a long: 2L is stored as 2, a boxed int 2 throws
            // InvalidCastException and null throws NullReferenceException.
            co.PlayableIndex = (System.Int64)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_PlayableId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_PlayableId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayableId", "playableId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            // Ignored for input and output, never marked settable and without a SetValue override,
            // so this descriptor only reads PlayableId.
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.PlayableId;
        }
    }

    public class LessonChallengeObjectDescriptor_PassingLevel_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// PassingLevel is a plain SkillLevel, so its setter unboxes and throws on null.
        /// StartingLevel below is nullable and uses as instead.
        /// </summary>
        public LessonChallengeObjectDescriptor_PassingLevel_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PassingLevel", "passingLevel", typeof(Veldetro.Core.Skills.Levels.SkillLevel), default(Veldetro.Core.Skills.Levels.SkillLevel), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.PassingLevel;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Null throws NullReferenceException and a boxed value of an unrelated type throws
            // InvalidCastException. Only a boxed SkillLevel is stored.
            co.PassingLevel = (Veldetro.Core.Skills.Levels.SkillLevel)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_StartingLevel_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed Nullable&lt;SkillLevel&gt; with a null default. Its final constructor argument is
        /// true, as for MaxAttempts and KeyId, while the non-nullable members pass false.
        /// </summary>
        public LessonChallengeObjectDescriptor_StartingLevel_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StartingLevel", "startingLevel", typeof(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), default(System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Boxing a Nullable<SkillLevel> gives null when it has no value and a plain boxed
            // SkillLevel otherwise, so the result is never a boxed Nullable.
            return co.StartingLevel;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // as on a nullable type yields null for null or for anything that is not a boxed
            // SkillLevel. A wrong-typed value therefore clears StartingLevel rather than throwing.
            co.StartingLevel = val as System.Nullable<Veldetro.Core.Skills.Levels.SkillLevel>;
        }
    }

    public class LessonChallengeObjectDescriptor_Flags_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_Flags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags), default(Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            // Output-ignored but settable, the same combination as ScorePartScore and ScorePart.
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The flags value comes back boxed as TrainingStepFlags, with every set bit kept.
            return co.Flags;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Requires a boxed TrainingStepFlags. Null throws NullReferenceException here rather
            // than clearing the flags to zero.
            co.Flags = (Veldetro.Core.Grading.Training.Trainers.TrainingStepFlags)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_MinRewardCoins_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed UInt32 with default 0. MaxRewardCoins has the same shape, and this descriptor does
        /// not compare the two.
        /// </summary>
        public LessonChallengeObjectDescriptor_MinRewardCoins_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MinRewardCoins", "minRewardCoins", typeof(System.UInt32), default(System.UInt32), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.MinRewardCoins;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The unbox requires a boxed uint: a boxed int 10 throws InvalidCastException even
            // though 10 fits, while 10u is stored as 10.
            co.MinRewardCoins = (System.UInt32)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_MaxRewardCoins_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_MaxRewardCoins_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MaxRewardCoins", "maxRewardCoins", typeof(System.UInt32), default(System.UInt32), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.MaxRewardCoins;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Same rule as MinRewardCoins: only a boxed uint is accepted, and null throws
            // NullReferenceException.
            co.MaxRewardCoins = (System.UInt32)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_MaxAttempts_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed Nullable&lt;UInt32&gt; with a null default and a true final constructor argument,
        /// like StartingLevel.
        /// </summary>
        public LessonChallengeObjectDescriptor_MaxAttempts_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MaxAttempts", "maxAttempts", typeof(System.Nullable<System.UInt32>), default(System.Nullable<System.UInt32>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // An empty MaxAttempts boxes to null. A set value boxes to a plain uint, for example
            // 3u.
            return co.MaxAttempts;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // as on Nullable<uint> yields null for anything but a boxed uint: a boxed int 3 clears
            // MaxAttempts, while 3u stores 3. Null or a wrong type never throws here.
            co.MaxAttempts = val as System.Nullable<System.UInt32>;
        }
    }

    public class LessonChallengeObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            // Id is the only inherited member in this file that is marked settable. The rest are
            // read-only and ignored for input and output.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.Id;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Null is stored as null, and a non-string throws InvalidCastException.
            co.Id = (System.String)(val!);
        }
    }

    public class LessonChallengeObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed String like Id, but it passes true as the final argument, matching JumpSpan's
        /// KeyId descriptor.
        /// </summary>
        public LessonChallengeObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.KeyId;
        }
    }

    public class LessonChallengeObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// ItemId is typed String here, while the JumpSpan descriptor types ItemId as Int64. Code
        /// reading both must not assume one type.
        /// </summary>
        public LessonChallengeObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // Read-only: there is no SetValue override and IsSettable is never set.
            return co.ItemId;
        }
    }

    public class LessonChallengeObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.Uuid;
        }
    }

    public class LessonChallengeObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The default given to the base is a null dictionary. EventTags below has the same shape.
        /// </summary>
        public LessonChallengeObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            // The value is returned as the entity property yields it. This descriptor offers no
            // way to set it.
            return co.EventProperties;
        }
    }

    public class LessonChallengeObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        public LessonChallengeObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.EventTags;
        }
    }

    public class LessonChallengeObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The logger is exposed only for reading. Like the other inherited bookkeeping members, it
        /// is ignored for input and output and has no setter.
        /// </summary>
        public LessonChallengeObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonChallenge co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonChallenge", o.GetType()));
            }
            return co.Log;
        }
    }
}
