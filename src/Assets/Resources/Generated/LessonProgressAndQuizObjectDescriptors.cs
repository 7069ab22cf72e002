/*
 * Describes the LessonProgress, LessonProgressQuiz and LessonStep types to an API type map through
 * small accessor classes, each of which reads, writes or calls one member of the target by direct
 * typed access. Each property descriptor passes the base ZPropertyDescriptor a member name, a
 * camel-cased name, a CLR type, a default value, a string set, an empty authorization value and a
 * flag, then sets its own Is* flags. Its GetValue and SetValue methods pattern-match the untyped
 * target to the expected class before touching the member. Each method descriptor does the same
 * check in Invoke and then calls one parameterless method, ignoring the context and the argument
 * array. The two object descriptors build every member descriptor with their own TypeMap and
 * register them through LoadProperty and then LoadMethod, so the type map is the only state these
 * classes pass between them.
 */
using System;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects {

    /// <summary>
    /// Read-only accessor for the Uuid member of LessonProgress: it overrides GetValue only and
    /// never sets IsSettable, unlike the Context accessor further down.
    /// </summary>
    public class LessonProgressObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The flags are assigned after the base constructor has run, so they take precedence over
        /// any value it sets. EventProperties, EventTags and Log use the same three flags, and
        /// Context adds IsSettable to them.
        /// </summary>
        public LessonProgressObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// The pattern match checks the type and binds co in one step. A target of another type
        /// throws a NullReferenceException whose message names its runtime type. A null target also
        /// fails the match, but o.GetType() then throws a plain NullReferenceException before the
        /// message is formatted.
        /// </summary>
        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Uuid;
        }
    }

    public class LessonProgressObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Declared as Dictionary&lt;string, object&gt; with a null default. This accessor is
        /// read-only, so the member can be reached only through GetValue.
        /// </summary>
        public LessonProgressObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Returns whatever the EventProperties member yields, typed as object. No copy is made
        /// here.
        /// </summary>
        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.EventProperties;
        }
    }

    public class LessonProgressObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Same shape as the EventProperties accessor: the type is a string-to-object dictionary,
        /// the default is null and only the getter is overridden.
        /// </summary>
        public LessonProgressObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.EventTags;
        }
    }

    public class LessonProgressObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The declared type is the IZLogger interface, so GetValue hands back whatever logger
        /// object the target holds, or null if it holds none.
        /// </summary>
        public LessonProgressObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Log;
        }
    }

    public class LessonProgressObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Context is the only member of this LessonProgress group that is writable. IsSettable is
        /// set next to the two ignore flags, and SetValue is overridden below.
        /// </summary>
        public LessonProgressObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.Context;
        }

        /// <summary>
        /// Only the target is type-checked. The value goes through an as-cast, so null and any
        /// object that is not an IZContext both leave Context null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            co.Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    public class LessonProgressObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// Registered as a Query with an empty parameter list. The declared return type
        /// IZResult&lt;TuneUser&gt; is what the type map is told Invoke produces, and the string
        /// set passed here is {"Full"}.
        /// </summary>
        public LessonProgressObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetUser", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// Both context and args are ignored, so surplus arguments are accepted and dropped. The
        /// IZResult returned by co.GetUser() is passed back unchanged as object?.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.GetUser();
        }
    }

    public class LessonProgressObjectDescriptor_GetLesson_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// Mirrors the GetUser descriptor but declares IZResult&lt;Lesson&gt; as its return type.
        /// It also passes {"Full"} as its string set.
        /// </summary>
        public LessonProgressObjectDescriptor_GetLesson_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetLesson", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.Lesson>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// Same check-then-call flow as GetUser: no argument reaches GetLesson, and its result is
        /// returned as is.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.GetLesson();
        }
    }

    public class LessonProgressObjectDescriptor_GetChallenges_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// The string set holds null and "Me", whereas most sibling getters pass "Full".
        /// HashSet&lt;string&gt; accepts a null entry, so a Contains(null) check on this set
        /// returns true.
        /// </summary>
        public LessonProgressObjectDescriptor_GetChallenges_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetChallenges", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.LessonProgressChallenge[]>), new System.Collections.Generic.HashSet<System.String>() { null, "Me" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// The declared result is an array of LessonProgressChallenge wrapped in IZResult, and
        /// Invoke returns GetChallenges() without inspecting it.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.GetChallenges();
        }
    }

    public class LessonProgressObjectDescriptor_GetQuizzes_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// Uses the same {null, "Me"} set as GetChallenges and declares an IZResult of a
        /// LessonProgressQuiz array.
        /// </summary>
        public LessonProgressObjectDescriptor_GetQuizzes_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetQuizzes", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.LessonProgressQuiz[]>), new System.Collections.Generic.HashSet<System.String>() { null, "Me" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.GetQuizzes();
        }
    }

    public class LessonProgressObjectDescriptor_GetCurrentStep_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// GetCurrentStep is the only method descriptor here whose last base argument is true. Its
        /// Invoke follows the same pattern as the others.
        /// </summary>
        public LessonProgressObjectDescriptor_GetCurrentStep_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetCurrentStep", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.LessonStep>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
        }

        /// <summary>
        /// Returns the IZResult&lt;LessonStep&gt; from GetCurrentStep() directly. The context
        /// parameter is not forwarded to it.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgress co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgress", o.GetType()));
            }
            return co.GetCurrentStep();
        }
    }

    public class LessonProgressQuizObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor{

        /// <summary>
        /// The base receives the output name "LessonProgressQuiz", the input name
        /// "LessonProgressQuizInput", the CLR type, two false flags and 0. The body then loads 15
        /// property descriptors followed by 3 method descriptors. Each is constructed with
        /// this.TypeMap, so all of them see the map held by this descriptor.
        /// </summary>
        public LessonProgressQuizObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressQuiz", "LessonProgressQuizInput", typeof(Veldetro.Core.Lessons.LessonProgressQuiz), false, false, 0){
            // Each id accessor is loaded just before the object it refers to: LessonProgressUserId
            // before LessonProgressUser, QuizId before Quiz, and LessonProgressLessonId before
            // LessonProgressLesson.
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_LessonProgressUserId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_LessonProgressUser_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_QuizId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_Quiz_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_LessonProgressLessonId_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_LessonProgressLesson_Property(this.TypeMap));
            // CoinReward, CompletionState, CreatedAt and UpdatedAt are plain settable value
            // members, each typed as a value type or nullable.
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_CoinReward_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_CompletionState_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_CreatedAt_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_UpdatedAt_Property(this.TypeMap));
            // These last five properties carry the inherited, ignored flags and match the
            // LessonProgress accessors at the top of this file.
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_Uuid_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_EventProperties_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_EventTags_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_Log_Property(this.TypeMap));
            this.LoadProperty(new LessonProgressQuizObjectDescriptor_Context_Property(this.TypeMap));
            // Methods are loaded only after every property, and each wraps a parameterless getter
            // on LessonProgressQuiz.
            this.LoadMethod(new LessonProgressQuizObjectDescriptor_GetLessonProgressUser_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressQuizObjectDescriptor_GetQuiz_Method(this.TypeMap));
            this.LoadMethod(new LessonProgressQuizObjectDescriptor_GetLessonProgressLesson_Method(this.TypeMap));
        }
    }

    public class LessonProgressQuizObjectDescriptor_LessonProgressUserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// This is the only descriptor in this file that sets IsObservable. It is also settable and
        /// passes {"Full"} as its string set, while QuizId passes an empty one.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_LessonProgressUserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressUserId", "lessonProgressUserId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
            IsObservable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.LessonProgressUserId;
        }

        /// <summary>
        /// Writes are checked against the target type first, in the same way as reads.
        /// </summary>
        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // The ! only silences the nullability warning and does nothing at run time. A null
            // value is stored as null, while a value that is not a string throws
            // InvalidCastException rather than being dropped.
            co.LessonProgressUserId = (string)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_LessonProgressUser_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The navigation object typed TuneUser. It is settable and carries none of the ignore
        /// flags, unlike Uuid or Log.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_LessonProgressUser_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressUser", "lessonProgressUser", typeof(Veldetro.Core.Users.TuneUser), default(Veldetro.Core.Users.TuneUser), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.LessonProgressUser;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // With the as-cast, a value of any other type is stored as null and replaces the
            // current user without an error. This differs from the hard casts used by the string
            // id accessors.
            co.LessonProgressUser = val as Veldetro.Core.Users.TuneUser;
        }
    }

    public class LessonProgressQuizObjectDescriptor_QuizId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// A settable string id whose string set is empty. Setting it does not touch the Quiz
        /// member, and setting Quiz does not touch this id.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_QuizId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "QuizId", "quizId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.QuizId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // Example: a boxed string "q1" is stored as is, null is stored as null, and a boxed
            // int 7 throws InvalidCastException.
            co.QuizId = (string)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_Quiz_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed Quiz, settable, with {"Full"} as its string set, in the same way as the other
        /// object-typed members.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_Quiz_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Quiz", "quiz", typeof(Veldetro.Core.Lessons.Quiz), default(Veldetro.Core.Lessons.Quiz), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.Quiz;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // An object that is not a Quiz, or null, leaves the Quiz member null.
            co.Quiz = val as Veldetro.Core.Lessons.Quiz;
        }
    }

    public class LessonProgressQuizObjectDescriptor_LessonProgressLessonId_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// A string id paired with LessonProgressLesson. The two are loaded next to each other but
        /// set independently.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_LessonProgressLessonId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressLessonId", "lessonProgressLessonId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.LessonProgressLessonId;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // The same hard cast as the other ids, so a non-string value throws and null is
            // accepted.
            co.LessonProgressLessonId = (string)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_LessonProgressLesson_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed Lesson. Writes go through an as-cast, the same as the other navigation objects.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_LessonProgressLesson_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonProgressLesson", "lessonProgressLesson", typeof(Veldetro.Core.Lessons.Lesson), default(Veldetro.Core.Lessons.Lesson), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.LessonProgressLesson;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // A wrong type, or null, clears LessonProgressLesson without any exception.
            co.LessonProgressLesson = val as Veldetro.Core.Lessons.Lesson;
        }
    }

    public class LessonProgressQuizObjectDescriptor_CoinReward_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// A UInt32 member whose default is written as the literal 0 in the base call.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_CoinReward_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CoinReward", "coinReward", typeof(System.UInt32), 0, new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // The uint value is boxed on return, so callers get a boxed UInt32, not an int.
            return co.CoinReward;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // The cast unboxes, so the boxed value must be exactly a uint. Boxed 5u is stored as
            // 5, but a boxed int 5 throws InvalidCastException even though it fits, and null
            // throws NullReferenceException. Callers have to convert the value before calling
            // SetValue.
            co.CoinReward = (uint)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_CompletionState_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// An Int32 member with default 0. The descriptor itself places no limits on the range of
        /// values.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_CompletionState_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CompletionState", "completionState", typeof(System.Int32), 0, new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.CompletionState;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // Unboxing to int: a boxed int 2 succeeds, a boxed long 2L or uint 2u throws
            // InvalidCastException, and null throws NullReferenceException.
            co.CompletionState = (int)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The default passed to the base is null, while the declared type is the non-nullable
        /// DateTime. GetValue therefore always returns a boxed DateTime.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.CreatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // Unboxing to DateTime: a null value throws NullReferenceException instead of
            // resetting the date, and a boxed DateTimeOffset or a string throws
            // InvalidCastException.
            co.CreatedAt = (System.DateTime)(val!);
        }
    }

    public class LessonProgressQuizObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Typed Nullable&lt;DateTime&gt;, and the last base argument is true here, as it is for
        /// the GetCurrentStep method.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), true){
            IsSettable = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // Boxing an empty Nullable<DateTime> gives a null reference, so callers receive null.
            // A set value arrives as a boxed DateTime, not as a boxed Nullable.
            return co.UpdatedAt;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // The as-cast to Nullable<DateTime> accepts null and boxed DateTime values. Anything
            // else, such as a string, becomes null and clears UpdatedAt without an exception.
            co.UpdatedAt = val as System.Nullable<System.DateTime>;
        }
    }

    public class LessonProgressQuizObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// A read-only Uuid accessor, the same as the LessonProgress one, but it checks for
        /// LessonProgressQuiz.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Only the type of the target changes from the LessonProgress version. The null-target
        /// behavior is the same.
        /// </summary>
        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.Uuid;
        }
    }

    public class LessonProgressQuizObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// The same read-only dictionary accessor as the LessonProgress one, bound to the quiz
        /// type.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.EventProperties;
        }
    }

    public class LessonProgressQuizObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Read-only and flagged ignored and inherited. GetValue returns the EventTags dictionary,
        /// or null.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.EventTags;
        }
    }

    public class LessonProgressQuizObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// Exposes the IZLogger of the quiz record through a getter only, with the same flags as
        /// Uuid.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.Log;
        }
    }

    public class LessonProgressQuizObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor{

        /// <summary>
        /// As on LessonProgress, Context is the one inherited, ignored member that can also be
        /// written.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new System.Collections.Generic.HashSet<System.String>() { }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.Context;
        }

        public override void SetValue(object o, object? val){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            // Null, or any object that is not an IZContext, sets Context to null.
            co.Context = val as IZ.Core.Contexts.IZContext;
        }
    }

    public class LessonProgressQuizObjectDescriptor_GetLessonProgressUser_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// A Query with no parameters whose declared result is IZResult&lt;TuneUser&gt;. It is the
        /// method counterpart of the LessonProgressUser property.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_GetLessonProgressUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetLessonProgressUser", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// The context and args parameters are ignored, and the getter on the target is called
        /// directly.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.GetLessonProgressUser();
        }
    }

    public class LessonProgressQuizObjectDescriptor_GetQuiz_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// A parameterless Query returning IZResult&lt;Quiz&gt;, registered next to the Quiz
        /// property accessor.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_GetQuiz_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetQuiz", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.Quiz>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// A wrong target type throws before GetQuiz runs, so the getter is never called on a
        /// mismatched object.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.GetQuiz();
        }
    }

    public class LessonProgressQuizObjectDescriptor_GetLessonProgressLesson_Method : IZ.Core.Api.Types.ZMethodDescriptor{

        /// <summary>
        /// The method counterpart of LessonProgressLesson, declared to return
        /// IZResult&lt;Lesson&gt;.
        /// </summary>
        public LessonProgressQuizObjectDescriptor_GetLessonProgressLesson_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetLessonProgressLesson", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Lessons.Lesson>), new System.Collections.Generic.HashSet<System.String>() { "Full" }, default(IZ.Core.Data.Attributes.IApiAuthorize), false){
        }

        /// <summary>
        /// Invoke returns GetLessonProgressLesson() unchanged, and nothing is cached between calls.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args){
            if(!(o is Veldetro.Core.Lessons.LessonProgressQuiz co)){
                throw new NullReferenceException(string.Format("{0} is not a LessonProgressQuiz", o.GetType()));
            }
            return co.GetLessonProgressLesson();
        }
    }

    public class LessonStepObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor{

        /// <summary>
        /// The base receives "LessonStep", "LessonStepInput", the LessonStep CLR type, two false
        /// flags and 0, the same pattern as the quiz descriptor. The body loads 19 property
        /// descriptors and then 3 method descriptors, all built with this.TypeMap.
        /// </summary>
        public LessonStepObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "LessonStep", "LessonStepInput", typeof(Veldetro.Core.Lessons.LessonStep), false, false, 0){
            // As in the quiz descriptor, ids are loaded next to their objects, for example
            // WebPageContent with WebPageContentId, QuizId with Quiz and LessonId with Lesson.
            this.LoadProperty(new LessonStepObjectDescriptor_WebPageContent_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_WebPageContentId_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Order_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Flags_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_FlagVal_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_ChallengeRequirement_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Challenges_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_QuizId_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Quiz_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_LessonId_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Lesson_Property(this.TypeMap));
            // Id, KeyId and ItemId are loaded as separate members, followed by the five inherited
            // members also found on the other two types.
            this.LoadProperty(new LessonStepObjectDescriptor_Id_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_KeyId_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_ItemId_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Uuid_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_EventProperties_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_EventTags_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Log_Property(this.TypeMap));
            this.LoadProperty(new LessonStepObjectDescriptor_Context_Property(this.TypeMap));
            // The three method descriptors are loaded after all properties, in the same order as
            // on the quiz descriptor.
            this.LoadMethod(new LessonStepObjectDescriptor_GetWebPageContent_Method(this.TypeMap));
            this.LoadMethod(new LessonStepObjectDescriptor_GetChallenges_Method(this.TypeMap));
            this.LoadMethod(new LessonStepObjectDescriptor_GetQuiz_Method(this.TypeMap));
        }
    }
}
