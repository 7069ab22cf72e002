/*
 * Binds the members of LessonStep and LogEntry to name-based descriptors that read, write and
 * invoke them through plain object references, and describes the License and LogEntry types as
 * objects. Each property descriptor passes its member's name, a camel-cased name, its CLR type and
 * a default to the ZPropertyDescriptor base, then sets flags such as IsSettable, IsInputIgnored,
 * IsOutputIgnored and IsInherited. Its GetValue and SetValue cast the target to the concrete type
 * before touching the member. The method descriptors forward Invoke to LessonStep's parameterless
 * query methods. LogEntryObjectDescriptor's constructor builds its property descriptors with the
 * same type map and registers them through LoadProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using MessagePack;
using Veldetro.Core.Lessons;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes LessonStep.WebPageContent, a reference-typed member with a null default. Its
    /// string set holds only null, while WebPageContentId, Challenges and Quiz also list "Me". The
    /// GetWebPageContent method descriptor below repeats this null-only set.
    /// </summary>
    public class LessonStepObjectDescriptor_WebPageContent_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_WebPageContent_Property(IZTypeMap typeMap) : base(typeMap, "WebPageContent", "webPageContent", typeof(Veldetro.Core.WebPages.WebPageContent), null, new HashSet<string>
        {
          null
        }, null, false)
        {
            // In this file, every descriptor that sets IsSettable also overrides SetValue. The six
            // that leave it unset (KeyId, ItemId, Uuid, EventProperties, EventTags, Log) override
            // only GetValue.
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            // The `as` cast yields null for a target of the wrong type, and the throw expression
            // then raises a NullReferenceException naming the runtime type. For example, passing a
            // Lesson produces "Veldetro.Core.Lessons.Lesson is not a LessonStep". If o is itself
            // null, the o.GetType() call inside the message throws first, so the exception carries
            // no custom text.
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).WebPageContent;
        }

        /// <summary>
        /// The target goes through the same checked cast as GetValue, but val is converted with
        /// `as`. A null val, or a value that is not a WebPageContent, stores null and clears the
        /// member instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).WebPageContent = val as Veldetro.Core.WebPages.WebPageContent;
        }

        #endregion

    }
    /// <summary>
    /// Describes the string identifier that sits next to the WebPageContent object. It passes a
    /// null default and a set holding null and "Me", the same set Challenges and Quiz use.
    /// </summary>
    public class LessonStepObjectDescriptor_WebPageContentId_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_WebPageContentId_Property(IZTypeMap typeMap) : base(typeMap, "WebPageContentId", "webPageContentId", typeof(string), null, new HashSet<string>
        {
          null,
          "Me"
        }, null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).WebPageContentId;
        }

        /// <summary>
        /// A direct `(string)` cast differs from the `as` used for object members. A non-string
        /// value such as a boxed int throws InvalidCastException, while null passes through and
        /// clears the identifier.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).WebPageContentId = (string) val;
        }

        #endregion

    }
    /// <summary>
    /// Order is an int, so the default passed to the base is the literal 0 rather than null, and
    /// its string set is empty.
    /// </summary>
    public class LessonStepObjectDescriptor_Order_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Order_Property(IZTypeMap typeMap) : base(typeMap, "Order", "order", typeof(int), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Order;
        }

        /// <summary>
        /// Unboxing requires the exact boxed type. Boxed int 5 works, boxed long 5L throws
        /// InvalidCastException, and null throws NullReferenceException, so numeric input must
        /// already be an int before reaching this setter.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Order = (int) val;
        }

        #endregion

    }
    /// <summary>
    /// Flags is typed as the LessonStepFlags enum, yet its default is passed as null, unlike the 0
    /// given to the int and uint members.
    /// </summary>
    public class LessonStepObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Lessons.LessonStepFlags), null, new HashSet<string>(), null, false)
        {
            // Among the LessonStep descriptors, Flags alone is output-ignored while staying open
            // to input. The numeric FlagVal below carries no ignore flag at all.
            IsOutputIgnored = true;
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Flags;
        }

        /// <summary>
        /// The unboxing cast to LessonStepFlags throws NullReferenceException when val is null, so
        /// this setter cannot clear the member the way the reference-typed setters do.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Flags = (Veldetro.Core.Lessons.LessonStepFlags) val;
        }

        #endregion

    }
    /// <summary>
    /// Describes FlagVal as a uint with a literal 0 default, writable and carrying neither ignore
    /// flag.
    /// </summary>
    public class LessonStepObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(uint), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).FlagVal;
        }

        /// <summary>
        /// Unboxing to uint fails for a boxed int even when the number fits. Boxed 3 throws
        /// InvalidCastException, while boxed 3u is accepted.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).FlagVal = (uint) val;
        }

        #endregion

    }
    /// <summary>
    /// ChallengeRequirement is an int with default 0. Its setter has the same exact-type unboxing
    /// rule as Order.
    /// </summary>
    public class LessonStepObjectDescriptor_ChallengeRequirement_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_ChallengeRequirement_Property(IZTypeMap typeMap) : base(typeMap, "ChallengeRequirement", "challengeRequirement", typeof(int), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).ChallengeRequirement;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).ChallengeRequirement = (int) val;
        }

        #endregion

    }
    /// <summary>
    /// The property is typed as List&lt;LessonChallenge&gt;, while the GetChallenges method
    /// descriptor below declares IZResult&lt;LessonChallenge[]&gt;. The same challenges therefore
    /// appear as a list through this property and as an array through the method.
    /// </summary>
    public class LessonStepObjectDescriptor_Challenges_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Challenges_Property(IZTypeMap typeMap) : base(typeMap, "Challenges", "challenges", typeof(System.Collections.Generic.List<Veldetro.Core.Lessons.LessonChallenge>), null, new HashSet<string>
        {
          null,
          "Me"
        }, null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Challenges;
        }

        /// <summary>
        /// Only a List&lt;LessonChallenge&gt;, or a subclass of it, survives the `as` conversion.
        /// Passing a LessonChallenge[] array or another enumerable stores null and clears
        /// Challenges.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Challenges = val as System.Collections.Generic.List<Veldetro.Core.Lessons.LessonChallenge>;
        }

        #endregion

    }

    /// <summary>
    /// The final constructor argument is true here. The same holds for Quiz and GetQuiz, so all
    /// three quiz-related members differ from the other LessonStep members in that argument.
    /// QuizId's string set is empty, unlike Quiz's.
    /// </summary>
    public class LessonStepObjectDescriptor_QuizId_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_QuizId_Property(IZTypeMap typeMap) : base(typeMap, "QuizId", "quizId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).QuizId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).QuizId = (string) val;
        }

        #endregion

    }
    /// <summary>
    /// Quiz pairs the null-and-"Me" set with a true final argument, a combination no other
    /// LessonStep property in this file uses.
    /// </summary>
    public class LessonStepObjectDescriptor_Quiz_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Quiz_Property(IZTypeMap typeMap) : base(typeMap, "Quiz", "quiz", typeof(Veldetro.Core.Lessons.Quiz), null, new HashSet<string>
        {
          null,
          "Me"
        }, null, true)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Quiz;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Quiz = val as Veldetro.Core.Lessons.Quiz;
        }

        #endregion

    }
    /// <summary>
    /// LessonId is a writable string with a null default and an empty string set.
    /// </summary>
    public class LessonStepObjectDescriptor_LessonId_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_LessonId_Property(IZTypeMap typeMap) : base(typeMap, "LessonId", "lessonId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).LessonId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).LessonId = (string) val;
        }

        #endregion

    }
    /// <summary>
    /// Lesson links back to the owning Lesson object. Its setter uses `as Lesson`, so a value of
    /// any other type clears the reference.
    /// </summary>
    public class LessonStepObjectDescriptor_Lesson_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Lesson_Property(IZTypeMap typeMap) : base(typeMap, "Lesson", "lesson", typeof(Veldetro.Core.Lessons.Lesson), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Lesson;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Lesson = val as Veldetro.Core.Lessons.Lesson;
        }

        #endregion

    }
    /// <summary>
    /// Id is the only LessonStep member here that is both settable and marked inherited.
    /// </summary>
    public class LessonStepObjectDescriptor_Id_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            // IsInherited is set on Id, KeyId, ItemId, Uuid, EventProperties, EventTags, Log and
            // Context. None of the LessonStep members declared above Id set it.
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Id;
        }

        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Id = (string) val;
        }

        #endregion

    }
    /// <summary>
    /// KeyId has a true final argument, like the quiz members, and is read-only: no SetValue
    /// override exists.
    /// </summary>
    public class LessonStepObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
        {
            // Setting both ignore flags, together with the missing setter, leaves KeyId reachable
            // only through GetValue. ItemId, Uuid, EventProperties, EventTags and Log follow the
            // same pattern.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).KeyId;
        }

        #endregion

    }
    /// <summary>
    /// ItemId repeats KeyId's flags but passes false as the final argument.
    /// </summary>
    public class LessonStepObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).ItemId;
        }

        #endregion

    }
    /// <summary>
    /// Uuid is read-only, inherited and ignored in both directions, like ItemId.
    /// </summary>
    public class LessonStepObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Uuid;
        }

        #endregion

    }
    /// <summary>
    /// EventProperties is typed as Dictionary&lt;string, object&gt;. GetValue returns whatever the
    /// step's property returns, with no conversion.
    /// </summary>
    public class LessonStepObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).EventProperties;
        }

        #endregion

    }
    /// <summary>
    /// EventTags shares EventProperties' dictionary type and flags. Only the member it reads
    /// differs.
    /// </summary>
    public class LessonStepObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).EventTags;
        }

        #endregion

    }
    /// <summary>
    /// Log exposes the step's IZLogger through the same read-only, doubly ignored pattern.
    /// </summary>
    public class LessonStepObjectDescriptor_Log_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Log;
        }

        #endregion

    }
    /// <summary>
    /// Context is the one inherited, doubly ignored member that stays settable, so it can be
    /// assigned through SetValue even though it is excluded from input and output.
    /// </summary>
    public class LessonStepObjectDescriptor_Context_Property : ZPropertyDescriptor
    {

        public LessonStepObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Context;
        }

        /// <summary>
        /// Any val that does not implement IZContext, including null, leaves Context set to null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).Context = val as IZ.Core.Contexts.IZContext;
        }

        #endregion

    }
    /// <summary>
    /// Describes GetWebPageContent as a Query with an empty parameter list, returning
    /// IZResult&lt;WebPageContent&gt;. Its string set holds only null, matching the WebPageContent
    /// property.
    /// </summary>
    public class LessonStepObjectDescriptor_GetWebPageContent_Method : ZMethodDescriptor
    {

        public LessonStepObjectDescriptor_GetWebPageContent_Method(IZTypeMap typeMap) : base(typeMap, "GetWebPageContent", IZ.Core.Api.ApiExecutionType.Query, new List<ZParameterDescriptor>
        {
        }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.WebPages.WebPageContent>), new HashSet<string>
        {
          null
        }, null, false)
        {
        }

        #region Methods

        /// <summary>
        /// The context and args parameters are not used, because the target method takes no
        /// arguments. Extra arguments are not checked, and the result is returned boxed as object.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).GetWebPageContent();
        }

        #endregion

    }
    /// <summary>
    /// GetChallenges is a Query with no parameters. Its string set holds null and "Me", the same
    /// set the Challenges property uses.
    /// </summary>
    public class LessonStepObjectDescriptor_GetChallenges_Method : ZMethodDescriptor
    {

        public LessonStepObjectDescriptor_GetChallenges_Method(IZTypeMap typeMap) : base(typeMap, "GetChallenges", IZ.Core.Api.ApiExecutionType.Query, new List<ZParameterDescriptor>
        {
        }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.LessonChallenge[]>), new HashSet<string>
        {
          null,
          "Me"
        }, null, false)
        {
        }

        #region Methods

        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).GetChallenges();
        }

        #endregion

    }
    /// <summary>
    /// GetQuiz mirrors the Quiz property: the same null-and-"Me" set and a true final argument.
    /// </summary>
    public class LessonStepObjectDescriptor_GetQuiz_Method : ZMethodDescriptor
    {

        public LessonStepObjectDescriptor_GetQuiz_Method(IZTypeMap typeMap) : base(typeMap, "GetQuiz", IZ.Core.Api.ApiExecutionType.Query, new List<ZParameterDescriptor>
        {
        }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.Quiz>), new HashSet<string>
        {
          null,
          "Me"
        }, null, true)
        {
        }

        #region Methods

        /// <summary>
        /// The same cast-and-throw check as the property accessors guards the call. A target that
        /// is not a LessonStep raises NullReferenceException before GetQuiz runs.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return ((o as Veldetro.Core.Lessons.LessonStep) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LessonStep")).GetQuiz();
        }

        #endregion

    }
    /// <summary>
    /// Describes the License type under the name "License" for both name arguments. Its constructor
    /// loads no property descriptors, and it passes false, true, 0 where LogEntry passes false,
    /// false, 0.
    /// </summary>
    public class LicenseObjectDescriptor : ZObjectDescriptor
    {

        public LicenseObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "License", "License", typeof(Veldetro.Core.Songs.License), false, true, 0)
        {
        }

    }
    /// <summary>
    /// Registers IZ.Core.Observability.Logging.LogEntry under the output name "LogEntry" and the
    /// separate second name "LogEntryInput". License, by contrast, uses one name for both.
    /// </summary>
    public class LogEntryObjectDescriptor : ZObjectDescriptor
    {

        public LogEntryObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "LogEntry", "LogEntryInput", typeof(IZ.Core.Observability.Logging.LogEntry), false, false, 0)
        {
            // Every LoadProperty call creates a new descriptor with the same typeMap this object
            // received, so all fifteen registrations share one type map.
            LoadProperty(new LogEntryObjectDescriptor_ClientId_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_FileName_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_LineNumber_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Level_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Message_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Exception_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Properties_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_ByteSize_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_LoggedAt_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new LogEntryObjectDescriptor_Context_Property(typeMap));
        }

    }
    /// <summary>
    /// ClientId is a writable string with a null default. Its setter uses a direct `(string)` cast,
    /// so non-string values throw InvalidCastException.
    /// </summary>
    public class LogEntryObjectDescriptor_ClientId_Property : ZPropertyDescriptor
    {

        public LogEntryObjectDescriptor_ClientId_Property(IZTypeMap typeMap) : base(typeMap, "ClientId", "clientId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).ClientId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).ClientId = (string) val;
        }

        #endregion

    }
    /// <summary>
    /// FileName is a writable string with a null default.
    /// </summary>
    public class LogEntryObjectDescriptor_FileName_Property : ZPropertyDescriptor
    {

        public LogEntryObjectDescriptor_FileName_Property(IZTypeMap typeMap) : base(typeMap, "FileName", "fileName", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).FileName;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).FileName = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_LineNumber_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// LineNumber is an int with default 0. Its setter throws NullReferenceException for null
        /// and InvalidCastException for any boxed type other than int.
        /// </summary>
        public LogEntryObjectDescriptor_LineNumber_Property(IZTypeMap typeMap) : base(typeMap, "LineNumber", "lineNumber", typeof(int), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).LineNumber;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).LineNumber = (int) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// UserId passes true as the final argument, as does Exception. The other LogEntry
        /// properties shown here pass false.
        /// </summary>
        public LogEntryObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).UserId;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).UserId = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_Level_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// Level is stored as a plain string rather than an enum, so the setter accepts any text
        /// without checking it against a fixed set of levels.
        /// </summary>
        public LogEntryObjectDescriptor_Level_Property(IZTypeMap typeMap) : base(typeMap, "Level", "level", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Level;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Level = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_Message_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// Message is a writable string with a null default and an empty string set.
        /// </summary>
        public LogEntryObjectDescriptor_Message_Property(IZTypeMap typeMap) : base(typeMap, "Message", "message", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Message;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Message = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_Exception_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// Exception is typed as string, not System.Exception, so callers must supply text.
        /// Assigning an exception object through SetValue throws InvalidCastException.
        /// </summary>
        public LogEntryObjectDescriptor_Exception_Property(IZTypeMap typeMap) : base(typeMap, "Exception", "exception", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Exception;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Exception = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_Properties_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// Properties is a single string, unlike the dictionary-typed EventProperties on
        /// LessonStep.
        /// </summary>
        public LogEntryObjectDescriptor_Properties_Property(IZTypeMap typeMap) : base(typeMap, "Properties", "properties", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Properties;
        }

        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).Properties = (string) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_ByteSize_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// ByteSize is a ulong with a literal 0 default, writable and not ignored.
        /// </summary>
        public LogEntryObjectDescriptor_ByteSize_Property(IZTypeMap typeMap) : base(typeMap, "ByteSize", "byteSize", typeof(ulong), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).ByteSize;
        }

        /// <summary>
        /// Unboxing to ulong accepts only a boxed ulong. Boxed int 1024 or long 1024L throws
        /// InvalidCastException, boxed 1024UL works, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).ByteSize = (ulong) val;
        }

        #endregion

    }
    public class LogEntryObjectDescriptor_LoggedAt_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// LoggedAt is a DateTime value type, yet its default is passed as null rather than a
        /// DateTime.
        /// </summary>
        public LogEntryObjectDescriptor_LoggedAt_Property(IZTypeMap typeMap) : base(typeMap, "LoggedAt", "loggedAt", typeof(System.DateTime), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        #region Methods

        public override object GetValue(object o)
        {
            return ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).LoggedAt;
        }

        /// <summary>
        /// The `(System.DateTime)` unboxing does no parsing: a date string throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            ((o as IZ.Core.Observability.Logging.LogEntry) ?? throw new System.NullReferenceException($"{o.GetType()} is not a LogEntry")).LoggedAt = (System.DateTime) val;
        }

        #endregion

    }

}
