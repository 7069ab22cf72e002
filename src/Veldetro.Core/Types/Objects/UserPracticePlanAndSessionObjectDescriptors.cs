/*
 * Describes members of UserPracticePlan and UserPracticeSession to the IZ type map, one small
 * descriptor class per property or method. Each property descriptor passes its member name, a
 * camel-case name, the CLR type, a default and a tag set to ZPropertyDescriptor, then sets flags
 * that mark it settable, observable, inherited or hidden from input and output. GetValue and
 * SetValue cast the target object to the expected class and read or write that one member. Method
 * descriptors forward Invoke to a parameterless method on the target.
 * UserPracticeSessionObjectDescriptor builds every session descriptor with the same type map and
 * registers it through LoadProperty or LoadMethod.
 */
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Exposes the plan's EventProperties dictionary to the type map as a read-only member that is
    /// hidden from API input and output.
    /// </summary>
    public class UserPracticePlanObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The arguments are the member name, its camel-case form, the declared type
        /// Dictionary&lt;string, object&gt;, a null default, an empty tag set, a null argument and
        /// false. The other descriptors in this file follow the same pattern.
        /// </summary>
        public UserPracticePlanObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            // Both ignore flags are set, and there is neither IsSettable nor a SetValue override.
            // The member stays in the type map but is kept out of both directions of the API.
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        /// <summary>
        /// Reads the dictionary from the target object as it is. If o is some other type, the
        /// as-cast yields null and the throw expression raises NullReferenceException with the type
        /// name in the message. If o is null, o.GetType() itself throws NullReferenceException
        /// before that message is built.
        /// </summary>
        public override object GetValue(object o)
        {
            // For example, passing a UserPracticeSession here produces a message naming the
            // session's full type followed by "is not a UserPracticePlan".
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).EventProperties;
        }
    }

    /// <summary>
    /// Same shape as the EventProperties descriptor, but it reads the separate EventTags dictionary
    /// of the plan. It is hidden, inherited and read-only.
    /// </summary>
    public class UserPracticePlanObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticePlanObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).EventTags;
        }
    }

    /// <summary>
    /// Exposes the plan's IZLogger under "log". It is flagged as hidden in both directions and
    /// inherited, so it is described but never sent or accepted.
    /// </summary>
    public class UserPracticePlanObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticePlanObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).Log;
        }
    }

    /// <summary>
    /// Context is the only plan member here that is hidden from input and output yet still
    /// settable. It can be assigned through the descriptor even though the API never carries it.
    /// </summary>
    public class UserPracticePlanObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticePlanObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            // IsSettable works independently of the ignore flags set above. This is why SetValue
            // is overridden below, while the other hidden members have no setter.
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).Context;
        }

        /// <summary>
        /// Uses an as-cast, so a val that is not an IZContext, including null, stores null in
        /// Context rather than throwing. A target of the wrong type still throws, as in GetValue.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).Context = (val as IZ.Core.Contexts.IZContext);
        }
    }

    /// <summary>
    /// Describes the plan's GetUser as a Query with no parameters that returns
    /// IZResult&lt;TuneUser&gt;. Its tag set holds "Full", the same tag that the session's UserId,
    /// User and GetUser descriptors carry.
    /// </summary>
    public class UserPracticePlanObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor
    {
        public  UserPracticePlanObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetUser", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor> { }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new System.Collections.Generic.HashSet<string> { "Full" }, null, false)
        {}

        /// <summary>
        /// Both context and args are ignored. Any arguments passed are dropped without a check, and
        /// the target's own GetUser() result is returned boxed as object.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticePlan", o.GetType()))).GetUser();
        }
    }

    /// <summary>
    /// Builds the object description of UserPracticeSession by registering one descriptor per
    /// exposed member. The session-prefixed classes further down do the per-member work.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// Passes the type name, a second name with an "Input" suffix, the CLR type, two false
        /// flags and a zero byte to ZObjectDescriptor.
        /// </summary>
        public UserPracticeSessionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserPracticeSession", "UserPracticeSessionInput", typeof(Veldetro.Core.Grading.PracticePlanning.UserPracticeSession), false, false, (byte)0)
        {
            // Each descriptor receives the same typeMap passed to this constructor. Twenty
            // properties are loaded: the session's own fields come first, then those flagged as
            // inherited, from UserId down to Context.
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_InstrumentType_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_InstrumentId_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_Instrument_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_PracticeDayId_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_PracticeDay_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_ScoreSessions_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_MinutesPlayed_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_MinutesWarmup_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_UpdatedAt_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_User_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_Uuid_Property(typeMap));
            // These last four, together with KeyId, ItemId and Uuid above, are flagged as ignored
            // for input and output. They are registered but do not appear in API payloads.
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_Context_Property(typeMap));
            // Two query methods are registered after the properties. Both take no parameters and
            // wrap their result in IZResult.
            LoadMethod(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_GetPracticeDay_Method(typeMap));
            LoadMethod(new Veldetro.Core.Types.Objects.UserPracticeSessionObjectDescriptor_GetUser_Method(typeMap));
        }
    }

    /// <summary>
    /// Exposes the session's InstrumentType enum, which is settable and observable. Its default is
    /// null, so no enum value is supplied as a default here.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_InstrumentType_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticeSessionObjectDescriptor_InstrumentType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(Veldetro.Core.Songs.InstrumentType), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).InstrumentType;
        }

        /// <summary>
        /// Unboxes with a direct cast. A null val throws NullReferenceException, and a boxed value
        /// of any type other than InstrumentType or its underlying integer type throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).InstrumentType = (Veldetro.Core.Songs.InstrumentType)val;
        }
    }

    /// <summary>
    /// A string id that is settable and observable. Its last constructor argument is true, as with
    /// Instrument, UpdatedAt and KeyId, while every other member here passes false.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_InstrumentId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticeSessionObjectDescriptor_InstrumentId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentId", "instrumentId", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, true)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).InstrumentId;
        }

        /// <summary>
        /// The string cast lets null through, which clears InstrumentId. Any non-string val, such
        /// as a boxed number, throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).InstrumentId = (string)val;
        }
    }

    /// <summary>
    /// The full UserInstrument object is settable but, unlike InstrumentId, not flagged observable.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_Instrument_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticeSessionObjectDescriptor_Instrument_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Instrument", "instrument", typeof(Veldetro.Core.Users.Instruments.UserInstrument), null, new System.Collections.Generic.HashSet<string> { }, null, true)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Instrument;
        }

        /// <summary>
        /// Uses an as-cast, so any val that is not a UserInstrument becomes null instead of raising
        /// an error.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Instrument = (val as Veldetro.Core.Users.Instruments.UserInstrument);
        }
    }

    /// <summary>
    /// A string id of the practice day, settable and observable. SetValue follows the same
    /// string-cast rule as InstrumentId.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_PracticeDayId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public UserPracticeSessionObjectDescriptor_PracticeDayId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeDayId", "practiceDayId", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).PracticeDayId;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).PracticeDayId = (string)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_PracticeDay_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The tag set is built as { null }: it holds one entry that is null, which makes it
        /// different from the empty sets used elsewhere. GetPracticeDay below uses the same
        /// one-null set.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_PracticeDay_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeDay", "practiceDay", typeof(Veldetro.Core.Grading.PracticePlanning.UserPracticeDay), null, new System.Collections.Generic.HashSet<string> { null }, null, false)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).PracticeDay;
        }

        /// <summary>
        /// The as-cast turns any val that is not a UserPracticeDay into null, so the stored day is
        /// cleared rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).PracticeDay = (val as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay);
        }
    }

    /// <summary>
    /// Exposes the list of UserScoreSession records. It is settable but not observable.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_ScoreSessions_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public  UserPracticeSessionObjectDescriptor_ScoreSessions_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScoreSessions", "scoreSessions", typeof(System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserScoreSession>), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).ScoreSessions;
        }

        /// <summary>
        /// The as-cast only accepts a List&lt;UserScoreSession&gt;. An array or another collection
        /// type of the same items is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).ScoreSessions = (val as System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserScoreSession>);
        }
    }

    public class UserPracticeSessionObjectDescriptor_MinutesPlayed_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Declared as double with a default of 0, and it is both settable and observable.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_MinutesPlayed_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MinutesPlayed", "minutesPlayed", typeof(double), 0, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).MinutesPlayed;
        }

        /// <summary>
        /// Unboxing requires a boxed double exactly. For example, a boxed int 5 throws
        /// InvalidCastException even though 5 fits in a double, and null throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).MinutesPlayed = (double)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_MinutesWarmup_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Same shape and rules as MinutesPlayed, applied to the warmup minutes.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_MinutesWarmup_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MinutesWarmup", "minutesWarmup", typeof(double), 0, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).MinutesWarmup;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).MinutesWarmup = (double)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// A non-nullable DateTime with a null default and false as the last argument, unlike
        /// UpdatedAt, which is nullable and passes true. It is settable but not observable.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).CreatedAt;
        }

        /// <summary>
        /// The direct unbox means a null val or a non-DateTime value, such as a date string, throws
        /// rather than being parsed.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).CreatedAt = (System.DateTime)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Declared as Nullable&lt;DateTime&gt;, which allows the value to be absent.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(System.Nullable<System.DateTime>), null, new System.Collections.Generic.HashSet<string> { }, null, true)
        {
            this.IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).UpdatedAt;
        }

        /// <summary>
        /// The as-cast to DateTime? unboxes a boxed DateTime to its value, while null or any other
        /// type yields null. For example, a string like "2020-01-01" clears UpdatedAt instead of
        /// failing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).UpdatedAt = (val as System.Nullable<System.DateTime>);
        }
    }

    public class UserPracticeSessionObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Carries the "Full" tag and is settable, inherited and observable. It is the only
        /// inherited member that is also observable.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new System.Collections.Generic.HashSet<string> { "Full" }, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
            this.IsObservable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).UserId;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).UserId = (string)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The TuneUser object behind UserId also carries "Full" and is inherited, but it is not
        /// observable. A val that is not a TuneUser is stored as null by the as-cast in SetValue.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), null, new System.Collections.Generic.HashSet<string> { "Full" }, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).User;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).User = (val as Veldetro.Core.Users.TuneUser);
        }
    }

    public class UserPracticeSessionObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The inherited string Id is settable and visible in both directions. It uses the direct
        /// string cast, so a non-string val throws InvalidCastException.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Id;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Id = (string)val;
        }
    }

    public class UserPracticeSessionObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId is inherited, hidden in both directions and read-only, since there is no SetValue
        /// override. It passes true as the last argument, unlike ItemId and Uuid.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, true)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).KeyId;
        }
    }

    public class UserPracticeSessionObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Inherited, hidden and read-only in the same way as KeyId, but it passes false as the
        /// last argument.
        /// </summary>
        public  UserPracticeSessionObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).ItemId;
        }
    }

    public class UserPracticeSessionObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Inherited, hidden and read-only. GetValue returns the session's Uuid string unchanged.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Uuid;
        }
    }

    public class UserPracticeSessionObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Mirrors the plan's EventProperties descriptor but casts to UserPracticeSession, so a
        /// plan passed here throws.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).EventProperties;
        }
    }

    public class UserPracticeSessionObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Mirrors the plan's EventTags descriptor for sessions. It is hidden and has no setter.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).EventTags;
        }
    }

    public class UserPracticeSessionObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Mirrors the plan's Log descriptor for sessions. It is typed IZLogger and is never sent
        /// or accepted.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Log;
        }
    }

    public class UserPracticeSessionObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// As on the plan, Context is hidden but settable. SetValue stores null for any val that is
        /// not an IZContext.
        /// </summary>
        public UserPracticeSessionObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string> { }, null, false)
        {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Context;
        }

        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).Context = (val as IZ.Core.Contexts.IZContext);
        }
    }

    /// <summary>
    /// A Query with no parameters that returns IZResult&lt;UserPracticeDay&gt;. Its one-null tag
    /// set matches the PracticeDay property descriptor.
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_GetPracticeDay_Method : IZ.Core.Api.Types.ZMethodDescriptor
    {
        public  UserPracticeSessionObjectDescriptor_GetPracticeDay_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetPracticeDay", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor> { }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Grading.PracticePlanning.UserPracticeDay>), new System.Collections.Generic.HashSet<string> { null }, null, false)
        {}

        /// <summary>
        /// Ignores context and args and calls the session's GetPracticeDay() directly. The wrong
        /// target type throws as in the property descriptors.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).GetPracticeDay();
        }
    }

    /// <summary>
    /// Same signature and "Full" tag as the plan's GetUser descriptor, but it dispatches to
    /// UserPracticeSession.GetUser().
    /// </summary>
    public class UserPracticeSessionObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor
    {
        public  UserPracticeSessionObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetUser", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor> { }, typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new System.Collections.Generic.HashSet<string> { "Full" }, null, false)
        {}

        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
        {
            return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeSession ?? throw new System.NullReferenceException(string.Format("{0} is not a UserPracticeSession", o.GetType()))).GetUser();
        }
    }
}
