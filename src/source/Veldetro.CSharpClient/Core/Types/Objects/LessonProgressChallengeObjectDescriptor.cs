/*
 * Describes LessonProgressChallenge to the IZ type map with the same pattern: the constructor
 * creates one descriptor per exposed member with the shared typeMap, loading 17 properties and
 * then 3 methods. The LessonProgressUserId descriptor reads and writes the id through a guarded
 * cast and marks it as settable and observable.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Lessons;
using Veldetro.Core.Skills.Levels;

namespace  Veldetro.Core.Types.Objects
{
  public
          class LessonProgressChallengeObjectDescriptor : ZObjectDescriptor
  {
    /// <summary>
    /// Registers the names LessonProgressChallenge and LessonProgressChallengeInput for
    /// typeof(LessonProgressChallenge), with the same trailing false, false and 0 that Lesson
    /// passes.
    /// </summary>
    public
            LessonProgressChallengeObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "LessonProgressChallenge", "LessonProgressChallengeInput", typeof(LessonProgressChallenge), false, false, 
      0)
    {
      LoadProperty(new LessonProgressChallengeObjectDescriptor_LessonProgressUserId_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_LessonProgressUser_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_ChallengeId_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_Challenge_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_LessonProgressLessonId_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_LessonProgressLesson_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_CoinReward_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_AttemptCount_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_LastSkillLevel_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_CompletionState_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_CreatedAt_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_UpdatedAt_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new LessonProgressChallengeObjectDescriptor_Context_Property(typeMap));
      // The three method names match the LessonProgressUser, Challenge and LessonProgressLesson
      // properties loaded above.
      LoadMethod(new LessonProgressChallengeObjectDescriptor_GetLessonProgressUser_Method(typeMap));
      LoadMethod(new LessonProgressChallengeObjectDescriptor_GetChallenge_Method(typeMap));
      LoadMethod(new LessonProgressChallengeObjectDescriptor_GetLessonProgressLesson_Method(typeMap));
    }
  }

  
  public
          class LessonProgressChallengeObjectDescriptor_LessonProgressUserId_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Its string set is just "Full", with no null entry, whereas every non-empty set in the Lesson
    /// descriptors includes null.
    /// </summary>
    public
            LessonProgressChallengeObjectDescriptor_LessonProgressUserId_Property(IZTypeMap typeMap) : base(typeMap, "LessonProgressUserId", "lessonProgressUserId", typeof(string), null, new HashSet<string>{"Full"}, null, false)
    {
      IsSettable = true;
      // LessonProgressUserId is the only member in these files flagged as observable.
      IsObservable = true;
    }

    public
            override object GetValue(object o)
    {
      // Same guard as the Lesson accessors: a null target fails at GetType with a bare
      // NullReferenceException, and a wrong type gets one whose message names that type.
      var value = o as LessonProgressChallenge ?? throw new System.NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
      return value.LessonProgressUserId;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as LessonProgressChallenge ?? throw new System.NullReferenceException(string.Format("{0} is not a LessonProgressChallenge", o.GetType()));
      // Direct string cast: null clears the id, while a non-string value throws
      // InvalidCastException.
      value.LessonProgressUserId = (string)val;
    }
  }
}
