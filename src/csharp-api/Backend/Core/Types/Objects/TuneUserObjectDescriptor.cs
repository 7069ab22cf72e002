/*
 * Exposes the members of TuneUser and TuneUserStats to the API type system, wrapping each exposed
 * property or method in its own small descriptor class. Each property descriptor passes a
 * PascalCase name, a camelCase name, a CLR type, a default and a string set to
 * ZPropertyDescriptor, then sets flags for settable, input-ignored, output-ignored or inherited.
 * Its GetValue and SetValue cast the target object and read or write that one member. Method
 * descriptors register parameterless Query operations whose Invoke forwards to the matching
 * TuneUser method and hands back its IZResult. TuneUserStatsObjectDescriptor assembles the
 * TuneUserStats type, which is what TuneUser's Stats property and GetStats query return, by
 * loading its property descriptors one after another.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Lessons;
using Veldetro.Core.Payments;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.Stats;
using Veldetro.Core.Users.WebCams;

namespace Veldetro.Core.Types.Objects {

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Lessons_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Lessons_Property : ZPropertyDescriptor {

  /// <summary>
  /// Registers the list under "Lessons" and "lessons" with a null default and a set holding "Me".
  /// Skills, ActiveSubscriptions and Stats pass the same set, while InstrumentTypes and TimeZone
  /// pass empty sets.
  /// </summary>
  public TuneUserObjectDescriptor_Lessons_Property (IZTypeMap typeMap) : base (typeMap, "Lessons", "lessons", typeof (List <LessonProgress>), null, new HashSet <string> {"Me"}) {

   // Settable goes together with the SetValue override below. The descriptors further down that
   // are hidden from input and output leave this unset and override only GetValue.
   IsSettable = true;
  }

  public override object GetValue (object o) {

   // The `as` cast turns a wrongly typed target into null, so the ?? throws a
   // NullReferenceException naming the real runtime type, for example "TuneUserStats is not a
   // TuneUser". If o itself is null, the o.GetType() call inside the message throws first, so the
   // exception is the same kind but carries no custom text.
   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Lessons;
  }

  /// <summary>
  /// The target is checked the same way as in GetValue. The value is converted with `as`, so
  /// anything other than a List&lt;LessonProgress&gt; is stored as null instead of being rejected;
  /// passing a LessonProgress[] clears Lessons.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Lessons = val as List <LessonProgress>;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Skills_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Skills_Property : ZPropertyDescriptor {

  /// <summary>
  /// Same shape as the Lessons descriptor: a settable List&lt;UserSkillSet&gt;, a null default and
  /// the "Me" set.
  /// </summary>
  public TuneUserObjectDescriptor_Skills_Property (IZTypeMap typeMap) : base (typeMap, "Skills", "skills", typeof (List <UserSkillSet>), null, new HashSet <string> {"Me"}) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Skills;
  }

  /// <summary>
  /// An exact List&lt;UserSkillSet&gt; is needed here. Null, or a mismatched value such as a
  /// UserSkillSet[], ends up assigning null to Skills.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Skills = val as List <UserSkillSet>;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_InstrumentTypes_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_InstrumentTypes_Property : ZPropertyDescriptor {

  /// <summary>
  /// Unlike Lessons and Skills, this settable list is registered with an empty string set.
  /// </summary>
  public TuneUserObjectDescriptor_InstrumentTypes_Property (IZTypeMap typeMap) : base (typeMap, "InstrumentTypes", "instrumentTypes", typeof (List <InstrumentType>), null, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).InstrumentTypes;
  }

  /// <summary>
  /// The `as` conversion again means that any value that is not a List&lt;InstrumentType&gt; clears
  /// InstrumentTypes rather than throwing.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).InstrumentTypes = val as List <InstrumentType>;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_ActiveSubscriptions_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_ActiveSubscriptions_Property : ZPropertyDescriptor {

  /// <summary>
  /// Settable and tagged with "Me" like Lessons. No authorization attribute is passed here, while
  /// the GetActiveSubscriptions method descriptor further down is given one.
  /// </summary>
  public TuneUserObjectDescriptor_ActiveSubscriptions_Property (IZTypeMap typeMap) : base (typeMap, "ActiveSubscriptions", "activeSubscriptions", typeof (List <PaymentSubscription>), null, new HashSet <string> {"Me"}) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).ActiveSubscriptions;
  }

  /// <summary>
  /// A value that is not a List&lt;PaymentSubscription&gt; is stored as null.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).ActiveSubscriptions = val as List <PaymentSubscription>;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_TimeZone_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_TimeZone_Property : ZPropertyDescriptor {

  /// <summary>
  /// A string property with an empty set and two extra trailing arguments, null and true. In this
  /// file only TimeZone, KeyId and MaxWeeklyMinutes pass that pair.
  /// </summary>
  public TuneUserObjectDescriptor_TimeZone_Property (IZTypeMap typeMap) : base (typeMap, "TimeZone", "timeZone", typeof (string), null, new HashSet <string> (), null, true) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).TimeZone;
  }

  /// <summary>
  /// This setter uses a direct cast instead of `as`. Null is accepted and stored, but a non-string
  /// value, such as a boxed int, throws InvalidCastException instead of silently becoming null as
  /// it does in the list setters.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).TimeZone = (string) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Stats_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Stats_Property : ZPropertyDescriptor {

  /// <summary>
  /// The declared type TuneUserStats is the same type that TuneUserStatsObjectDescriptor, later in
  /// this file, builds its field list for.
  /// </summary>
  public TuneUserObjectDescriptor_Stats_Property (IZTypeMap typeMap) : base (typeMap, "Stats", "stats", typeof (TuneUserStats), null, new HashSet <string> {"Me"}) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Stats;
  }

  /// <summary>
  /// A value that is not a TuneUserStats instance replaces Stats with null.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Stats = val as TuneUserStats;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_KeyId_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_KeyId_Property : ZPropertyDescriptor {

  /// <summary>
  /// Registered as a string with the same trailing null and true pair as TimeZone, but configured
  /// as a hidden, read-only member.
  /// </summary>
  public TuneUserObjectDescriptor_KeyId_Property (IZTypeMap typeMap) : base (typeMap, "KeyId", "keyId", typeof (string), null, new HashSet <string> (), null, true) {

   // These flags keep KeyId out of both input and output and mark it inherited. IsSettable is not
   // set and SetValue is not overridden, so this class supplies only the reader.
   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).KeyId;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_ItemId_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_ItemId_Property : ZPropertyDescriptor {

  /// <summary>
  /// Configured like KeyId apart from the trailing null and true arguments, which this constructor
  /// does not pass.
  /// </summary>
  public TuneUserObjectDescriptor_ItemId_Property (IZTypeMap typeMap) : base (typeMap, "ItemId", "itemId", typeof (string), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  /// <summary>
  /// The reader is still provided even though the member is flagged as ignored for input and
  /// output.
  /// </summary>
  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).ItemId;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Uuid_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Uuid_Property : ZPropertyDescriptor {

  /// <summary>
  /// Another hidden, inherited string identifier. It is configured the same way as the
  /// TuneUserStats Uuid descriptor near the end of the file, except that it casts to TuneUser.
  /// </summary>
  public TuneUserObjectDescriptor_Uuid_Property (IZTypeMap typeMap) : base (typeMap, "Uuid", "uuid", typeof (string), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Uuid;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_EventProperties_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {

  /// <summary>
  /// EventProperties and EventTags are declared as Dictionary&lt;string, object&gt; with identical
  /// flags and differ only in their names.
  /// </summary>
  public TuneUserObjectDescriptor_EventProperties_Property (IZTypeMap typeMap) : base (typeMap, "EventProperties", "eventProperties", typeof (Dictionary <string, object>), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  /// <summary>
  /// The getter returns whatever dictionary the TuneUser property holds and does no filtering.
  /// </summary>
  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).EventProperties;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_EventTags_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_EventTags_Property : ZPropertyDescriptor {

  public TuneUserObjectDescriptor_EventTags_Property (IZTypeMap typeMap) : base (typeMap, "EventTags", "eventTags", typeof (Dictionary <string, object>), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).EventTags;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Log_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Log_Property : ZPropertyDescriptor {

  /// <summary>
  /// The logger is described as an IZLogger member with the same hidden and inherited flags as the
  /// identifiers.
  /// </summary>
  public TuneUserObjectDescriptor_Log_Property (IZTypeMap typeMap) : base (typeMap, "Log", "log", typeof (IZLogger), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Log;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_Context_Property
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_Context_Property : ZPropertyDescriptor {

  /// <summary>
  /// Context is the only TuneUser descriptor here that combines the input and output ignored flags
  /// with IsSettable.
  /// </summary>
  public TuneUserObjectDescriptor_Context_Property (IZTypeMap typeMap) : base (typeMap, "Context", "context", typeof (IZContext), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   // Settable pairs with the SetValue override below, so the context can be assigned through this
   // descriptor even though it is flagged as ignored for input and output.
   IsSettable      = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Context;
  }

  /// <summary>
  /// The value goes through `as IZContext`, so any object that does not implement IZContext assigns
  /// null to Context.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).Context = val as IZContext;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetInstruments_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetInstruments_Method : ZMethodDescriptor {

  /// <summary>
  /// Declares GetInstruments as a Query with an empty parameter list and a result type of
  /// IZResult&lt;UserInstrument[]&gt;. Its string set holds both null and "Me". Only GetInstruments
  /// and GetWebCams include the null entry; the other methods pass "Me" alone.
  /// </summary>
  public TuneUserObjectDescriptor_GetInstruments_Method (IZTypeMap typeMap) : base (typeMap, "GetInstruments", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <UserInstrument []>), new HashSet <string> {null, "Me"}) {
  }

  /// <summary>
  /// Because the parameter list is empty, Invoke ignores both context and args. It checks o the
  /// same way the property getters do and returns TuneUser.GetInstruments' result as a plain
  /// object.
  /// </summary>
  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetInstruments ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetWebCams_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetWebCams_Method : ZMethodDescriptor {

  /// <summary>
  /// Same registration shape as GetInstruments, including the set of null and "Me", with a result
  /// type of IZResult&lt;UserWebCam[]&gt;.
  /// </summary>
  public TuneUserObjectDescriptor_GetWebCams_Method (IZTypeMap typeMap) : base (typeMap, "GetWebCams", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <UserWebCam []>), new HashSet <string> {null, "Me"}) {
  }

  /// <summary>
  /// The context and args are unused; the call forwards straight to TuneUser.GetWebCams.
  /// </summary>
  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetWebCams ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetUploadedScores_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetUploadedScores_Method : ZMethodDescriptor {

  /// <summary>
  /// A parameterless Query that returns IZResult&lt;Score[]&gt;. Unlike the two methods above, it
  /// passes only "Me".
  /// </summary>
  public TuneUserObjectDescriptor_GetUploadedScores_Method (IZTypeMap typeMap) : base (typeMap, "GetUploadedScores", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <Score []>), new HashSet <string> {"Me"}) {
  }

  /// <summary>
  /// Forwards to TuneUser.GetUploadedScores without reading context or args.
  /// </summary>
  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetUploadedScores ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetActivePracticePlans_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetActivePracticePlans_Method : ZMethodDescriptor {

  /// <summary>
  /// A parameterless Query that returns IZResult&lt;UserPracticePlan[]&gt;, tagged with "Me".
  /// </summary>
  public TuneUserObjectDescriptor_GetActivePracticePlans_Method (IZTypeMap typeMap) : base (typeMap, "GetActivePracticePlans", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <UserPracticePlan []>), new HashSet <string> {"Me"}) {
  }

  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetActivePracticePlans ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetLessons_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetLessons_Method : ZMethodDescriptor {

  /// <summary>
  /// The result type wraps a LessonProgress[] array, while the Lessons property descriptor declares
  /// a List&lt;LessonProgress&gt;. The two shapes differ for the same kind of element.
  /// </summary>
  public TuneUserObjectDescriptor_GetLessons_Method (IZTypeMap typeMap) : base (typeMap, "GetLessons", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <LessonProgress []>), new HashSet <string> {"Me"}) {
  }

  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetLessons ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetSkills_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetSkills_Method : ZMethodDescriptor {

  /// <summary>
  /// GetSkills is the only method here whose result wraps a List rather than an array, which
  /// matches the List&lt;UserSkillSet&gt; type of the Skills property.
  /// </summary>
  public TuneUserObjectDescriptor_GetSkills_Method (IZTypeMap typeMap) : base (typeMap, "GetSkills", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <List <UserSkillSet>>), new HashSet <string> {"Me"}) {
  }

  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetSkills ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetActiveSubscriptions_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetActiveSubscriptions_Method : ZMethodDescriptor {

  /// <summary>
  /// GetActiveSubscriptions is the only descriptor in this file built with an
  /// ApiAuthorizeAttribute, here for ZPolicy.CurrentUser. Every other method passes none.
  /// </summary>
  public TuneUserObjectDescriptor_GetActiveSubscriptions_Method (IZTypeMap typeMap) : base (typeMap, "GetActiveSubscriptions", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <PaymentSubscription []>), new HashSet <string> {"Me"}, new ApiAuthorizeAttribute (ZPolicy.CurrentUser)) {
  }

  /// <summary>
  /// The policy is supplied at registration, not checked here. Invoke itself reads neither context
  /// nor args and calls TuneUser.GetActiveSubscriptions directly.
  /// </summary>
  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetActiveSubscriptions ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserObjectDescriptor_GetStats_Method
 ////////////////////////////////////////////////////

 public class TuneUserObjectDescriptor_GetStats_Method : ZMethodDescriptor {

  /// <summary>
  /// The result wraps a single TuneUserStats object instead of an array. Its fields are the ones
  /// loaded by TuneUserStatsObjectDescriptor below.
  /// </summary>
  public TuneUserObjectDescriptor_GetStats_Method (IZTypeMap typeMap) : base (typeMap, "GetStats", ApiExecutionType.Query, new List <ZParameterDescriptor> {

  }, typeof (IZResult <TuneUserStats>), new HashSet <string> {"Me"}) {
  }

  public override object Invoke (IZContext context, object o, params object [] args) {

   return (o as TuneUser ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUser")).GetStats ();
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor : ZObjectDescriptor {

  /// <summary>
  /// Names the output type "TuneUserStats" and the input type "TuneUserStatsInput" for the CLR type
  /// TuneUserStats, followed by the flags false and false and the number 0.
  /// </summary>
  public TuneUserStatsObjectDescriptor (IZTypeMap typeMap) : base (typeMap, "TuneUserStats", "TuneUserStatsInput", typeof (TuneUserStats), false, false, 0) {
   // Each descriptor is added by its own LoadProperty call, in this order. A new TuneUserStats
   // member needs both a descriptor class and a LoadProperty line here, otherwise it is not part
   // of this object descriptor.
   LoadProperty (new TuneUserStatsObjectDescriptor_DayNum_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_MinutesPlayedToday_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_MinutesJammedToday_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_TotalMinutesToday_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_WeekStart_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_MinutesPlayedThisWeek_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_MinutesJammedThisWeek_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_TotalMinutesThisWeek_Property (typeMap));
   // MaxWeeklyMinutes is loaded with the settable counters, but its own descriptor is hidden from
   // input and output and has no setter.
   LoadProperty (new TuneUserStatsObjectDescriptor_MaxWeeklyMinutes_Property (typeMap));
   // The loads from Uuid onward cover the housekeeping members that follow the statistics.
   LoadProperty (new TuneUserStatsObjectDescriptor_Uuid_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_EventProperties_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_EventTags_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_Log_Property (typeMap));
   LoadProperty (new TuneUserStatsObjectDescriptor_Context_Property (typeMap));
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_DayNum_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_DayNum_Property : ZPropertyDescriptor {

  /// <summary>
  /// DayNum and WeekStart are the two uint fields with a default of 0. The other loaded counters
  /// are doubles.
  /// </summary>
  public TuneUserStatsObjectDescriptor_DayNum_Property (IZTypeMap typeMap) : base (typeMap, "DayNum", "dayNum", typeof (uint), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).DayNum;
  }

  /// <summary>
  /// Unboxing with (uint) works only for a boxed uint. A boxed int such as 3 throws
  /// InvalidCastException even though the number fits, and a null value throws
  /// NullReferenceException.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).DayNum = (uint) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_MinutesPlayedToday_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_MinutesPlayedToday_Property : ZPropertyDescriptor {

  /// <summary>
  /// A settable double with a default of 0. The set is empty, like every TuneUserStats descriptor.
  /// </summary>
  public TuneUserStatsObjectDescriptor_MinutesPlayedToday_Property (IZTypeMap typeMap) : base (typeMap, "MinutesPlayedToday", "minutesPlayedToday", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesPlayedToday;
  }

  /// <summary>
  /// Unboxing with (double) needs a boxed double. Passing a boxed int 30 throws
  /// InvalidCastException, so callers must supply 30.0.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesPlayedToday = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_MinutesJammedToday_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_MinutesJammedToday_Property : ZPropertyDescriptor {

  /// <summary>
  /// The jammed-minutes counterpart of MinutesPlayedToday, with the same type, default and flags.
  /// </summary>
  public TuneUserStatsObjectDescriptor_MinutesJammedToday_Property (IZTypeMap typeMap) : base (typeMap, "MinutesJammedToday", "minutesJammedToday", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesJammedToday;
  }

  /// <summary>
  /// The same exact-type rule applies: a boxed float or int throws instead of converting.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesJammedToday = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_TotalMinutesToday_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_TotalMinutesToday_Property : ZPropertyDescriptor {

  /// <summary>
  /// The total is its own settable field. Nothing in this descriptor derives it from the played and
  /// jammed values, so setting one of those through a descriptor leaves this total as it was.
  /// </summary>
  public TuneUserStatsObjectDescriptor_TotalMinutesToday_Property (IZTypeMap typeMap) : base (typeMap, "TotalMinutesToday", "totalMinutesToday", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).TotalMinutesToday;
  }

  /// <summary>
  /// Writes only the total, and needs a boxed double.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).TotalMinutesToday = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_WeekStart_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_WeekStart_Property : ZPropertyDescriptor {

  /// <summary>
  /// The week counterpart of DayNum, also a uint with a default of 0.
  /// </summary>
  public TuneUserStatsObjectDescriptor_WeekStart_Property (IZTypeMap typeMap) : base (typeMap, "WeekStart", "weekStart", typeof (uint), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).WeekStart;
  }

  /// <summary>
  /// A boxed uint is needed, for the same reason as in the DayNum setter.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).WeekStart = (uint) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_MinutesPlayedThisWeek_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_MinutesPlayedThisWeek_Property : ZPropertyDescriptor {

  /// <summary>
  /// Weekly played minutes, configured like the daily double counters.
  /// </summary>
  public TuneUserStatsObjectDescriptor_MinutesPlayedThisWeek_Property (IZTypeMap typeMap) : base (typeMap, "MinutesPlayedThisWeek", "minutesPlayedThisWeek", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesPlayedThisWeek;
  }

  /// <summary>
  /// The unboxing rule is the same as for the daily counters.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesPlayedThisWeek = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_MinutesJammedThisWeek_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_MinutesJammedThisWeek_Property : ZPropertyDescriptor {

  /// <summary>
  /// Weekly jammed minutes, configured like MinutesJammedToday.
  /// </summary>
  public TuneUserStatsObjectDescriptor_MinutesJammedThisWeek_Property (IZTypeMap typeMap) : base (typeMap, "MinutesJammedThisWeek", "minutesJammedThisWeek", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesJammedThisWeek;
  }

  /// <summary>
  /// A boxed double is needed, otherwise InvalidCastException is thrown.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MinutesJammedThisWeek = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_TotalMinutesThisWeek_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_TotalMinutesThisWeek_Property : ZPropertyDescriptor {

  /// <summary>
  /// Like TotalMinutesToday, this weekly total is stored and set on its own, independent of the
  /// played and jammed weekly values.
  /// </summary>
  public TuneUserStatsObjectDescriptor_TotalMinutesThisWeek_Property (IZTypeMap typeMap) : base (typeMap, "TotalMinutesThisWeek", "totalMinutesThisWeek", typeof (double), 0, new HashSet <string> ()) {

   IsSettable = true;
  }

  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).TotalMinutesThisWeek;
  }

  /// <summary>
  /// Assigns only the weekly total.
  /// </summary>
  public override void SetValue (object o, object val) {

   (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).TotalMinutesThisWeek = (double) val;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_MaxWeeklyMinutes_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_MaxWeeklyMinutes_Property : ZPropertyDescriptor {

  /// <summary>
  /// A nullable double with a null default and the trailing null and true pair. It is flagged to be
  /// ignored for input and output, but not inherited, and it is not settable, so only the getter
  /// below exists.
  /// </summary>
  public TuneUserStatsObjectDescriptor_MaxWeeklyMinutes_Property (IZTypeMap typeMap) : base (typeMap, "MaxWeeklyMinutes", "maxWeeklyMinutes", typeof (double?), null, new HashSet <string> (), null, true) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
  }

  /// <summary>
  /// A double? without a value boxes to a null object, while one with a value, such as 120.0, comes
  /// back as a boxed double.
  /// </summary>
  public override object GetValue (object o) {

   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).MaxWeeklyMinutes;
  }
 }

 ////////////////////////////////////////////////////
 /// TuneUserStatsObjectDescriptor_Uuid_Property
 ////////////////////////////////////////////////////

 public class TuneUserStatsObjectDescriptor_Uuid_Property : ZPropertyDescriptor {

  /// <summary>
  /// A hidden, inherited string identifier, matching the TuneUser Uuid descriptor apart from the
  /// target type.
  /// </summary>
  public TuneUserStatsObjectDescriptor_Uuid_Property (IZTypeMap typeMap) : base (typeMap, "Uuid", "uuid", typeof (string), null, new HashSet <string> ()) {

   IsInputIgnored  = true;
   IsOutputIgnored = true;
   IsInherited     = true;
  }

  public override object GetValue (object o) {

   // The cast error here names TuneUserStats, so a TuneUser passed in produces the message
   // "TuneUser is not a TuneUserStats".
   return (o as TuneUserStats ?? throw new NullReferenceException ($"{o.GetType ()} is not a TuneUserStats")).Uuid;
  }
 }
}
