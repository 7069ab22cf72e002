/*
 * Describes the Lesson type to the IZ type map by pairing each exposed member with a small
 * descriptor class that reads, writes or invokes it on an object passed in as object. The
 * LessonObjectDescriptor constructor creates one instance of each property and method descriptor
 * with the shared typeMap and hands it to LoadProperty or LoadMethod. Each property descriptor
 * passes its base a name, a camel-case name, the member's CLR type, a string set and a final flag,
 * then sets its input, output, settable and inherited flags. Every accessor and invoker starts
 * with the same guard: the target must be a Lesson, or a NullReferenceException is thrown.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Files;
using Veldetro.Core.Lessons;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.WebPages;

namespace  Veldetro.Core.Types.Objects
{
  public
          class LessonObjectDescriptor : ZObjectDescriptor
  {
    /// <summary>
    /// Registers the names Lesson and LessonInput for typeof(Lesson), then loads 23 property
    /// descriptors followed by 4 method descriptors, all built with the same typeMap; each
    /// descriptor class below is created only here, so a new one also needs a call in this list.
    /// </summary>
    public
            LessonObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "Lesson", "LessonInput", typeof(Lesson), false, false, 
      0)
    {
      LoadProperty(new LessonObjectDescriptor_Slug_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Title_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_InstrumentType_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_WebPageContent_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_WebPageContentId_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Steps_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_CoverImageFileId_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_CoverImageFile_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_CoverImagePath_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_About_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_SkillLevel_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Popularity_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Difficulty_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_CompletePageContent_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_CompletePageContentId_Property(typeMap));
      // The last eight properties loaded, Id through Context, are the eight flagged as inherited.
      LoadProperty(new LessonObjectDescriptor_Id_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_KeyId_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_ItemId_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new LessonObjectDescriptor_Context_Property(typeMap));
      // Method descriptors are loaded after every property; each wraps a parameterless Lesson
      // method.
      LoadMethod(new LessonObjectDescriptor_GetWebPageContent_Method(typeMap));
      LoadMethod(new LessonObjectDescriptor_GetSteps_Method(typeMap));
      LoadMethod(new LessonObjectDescriptor_GetCoverImageFile_Method(typeMap));
      LoadMethod(new LessonObjectDescriptor_GetCompletePageContent_Method(typeMap));
    }
  }

  
  /// <summary>
  /// Read-only accessor: it overrides GetValue alone and never sets IsSettable, the same shape used
  /// by CoverImagePath, About, KeyId, ItemId, Uuid, EventProperties, EventTags and Log.
  /// </summary>
  public
          class LessonObjectDescriptor_Slug_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Slug_Property(IZTypeMap typeMap) : base(typeMap, "Slug", "slug", typeof(string), null, new HashSet<string>(), null, false)
    {
      // Slug is flagged as ignored for both input and output, yet it can still be read through
      // GetValue.
      IsInputIgnored = true;
      IsOutputIgnored = true;
    }

    public
            override object GetValue(object o)
    {
      // Shared guard: `as` yields null for a null or non-Lesson o, and the throw expression then
      // calls o.GetType(). With a null o that call raises a bare NullReferenceException. With a
      // wrong type the exception's message names the type, e.g. a string target gives
      // "System.String is not a Lesson".
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Slug;
    }
  }

  
  public
          class LessonObjectDescriptor_Title_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Title_Property(IZTypeMap typeMap) : base(typeMap, "Title", "title", typeof(string), null, new HashSet<string>(), null, false)
    {
      // Title is the first writable member: the settable flag is paired with a SetValue override.
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Title;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // Direct cast: null stores null, but a non-string value throws InvalidCastException rather
      // than being dropped, unlike the `as` casts used for the object-typed members.
      value.Title = (string)val;
    }
  }

  
  public
          class LessonObjectDescriptor_InstrumentType_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_InstrumentType_Property(IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(InstrumentType), null, new HashSet<string>(), null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.InstrumentType;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // Explicit cast rather than `as`, so a value of another type throws instead of being stored.
      value.InstrumentType = (InstrumentType)val;
    }
  }

  
  public
          class LessonObjectDescriptor_WebPageContent_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// The string set holds null and "Lite"; CompletePageContent and GetWebPageContent are built
    /// with the same set and the same false final flag.
    /// </summary>
    public
            LessonObjectDescriptor_WebPageContent_Property(IZTypeMap typeMap) : base(typeMap, "WebPageContent", "webPageContent", typeof(WebPageContent), null, new HashSet<string>{null, "Lite"}, null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.WebPageContent;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // `as` turns null or any non-WebPageContent value into null, so a mismatched value clears
      // the content instead of throwing.
      value.WebPageContent = val as WebPageContent;
    }
  }

  
  public
          class LessonObjectDescriptor_WebPageContentId_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Unlike WebPageContent, the id's set is null and "Me", the same set used by Steps,
    /// CompletePageContentId and GetSteps.
    /// </summary>
    public
            LessonObjectDescriptor_WebPageContentId_Property(IZTypeMap typeMap) : base(typeMap, "WebPageContentId", "webPageContentId", typeof(string), null, new HashSet<string>{null, "Me"}, null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.WebPageContentId;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      value.WebPageContentId = (string)val;
    }
  }

  
  public
          class LessonObjectDescriptor_Steps_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Declared as List&lt;LessonStep&gt;, while GetSteps declares IZResult&lt;LessonStep[]&gt;, so
    /// the property and the method report different collection types.
    /// </summary>
    public
            LessonObjectDescriptor_Steps_Property(IZTypeMap typeMap) : base(typeMap, "Steps", "steps", typeof(List<LessonStep>), null, new HashSet<string>{null, "Me"}, null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Steps;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // A LessonStep[] or a list of another element type fails the `as` check and stores null.
      value.Steps = val as List<LessonStep>;
    }
  }

  
  public
          class LessonObjectDescriptor_CoverImageFileId_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// CoverImageFileId and each member after it up to Difficulty pass true as the final base
    /// argument, as do KeyId and GetCoverImageFile; all other members pass false.
    /// </summary>
    public
            LessonObjectDescriptor_CoverImageFileId_Property(IZTypeMap typeMap) : base(typeMap, "CoverImageFileId", "coverImageFileId", typeof(string), null, new HashSet<string>(), null, true)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.CoverImageFileId;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      value.CoverImageFileId = (string)val;
    }
  }

  
  public
          class LessonObjectDescriptor_CoverImageFile_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Its set of null, "Lite" and "Me" is the largest in this file, and GetCoverImageFile uses the
    /// same one.
    /// </summary>
    public
            LessonObjectDescriptor_CoverImageFile_Property(IZTypeMap typeMap) : base(typeMap, "CoverImageFile", "coverImageFile", typeof(DataFile), null, new HashSet<string>{null, "Lite", "Me"}, null, true)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.CoverImageFile;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      value.CoverImageFile = val as DataFile;
    }
  }

  
  public
          class LessonObjectDescriptor_CoverImagePath_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// No SetValue override and ignored for input and output, so CoverImagePath, like About below,
    /// can only be reached through GetValue.
    /// </summary>
    public
            LessonObjectDescriptor_CoverImagePath_Property(IZTypeMap typeMap) : base(typeMap, "CoverImagePath", "coverImagePath", typeof(string), null, new HashSet<string>(), null, true)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.CoverImagePath;
    }
  }

  
  public
          class LessonObjectDescriptor_About_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_About_Property(IZTypeMap typeMap) : base(typeMap, "About", "about", typeof(string), null, new HashSet<string>(), null, true)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.About;
    }
  }

  
  public
          class LessonObjectDescriptor_SkillLevel_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Typed as the nullable SkillLevel?, so GetValue returns null when the lesson's level has no
    /// value.
    /// </summary>
    public
            LessonObjectDescriptor_SkillLevel_Property(IZTypeMap typeMap) : base(typeMap, "SkillLevel", "skillLevel", typeof(SkillLevel?), null, new HashSet<string>(), null, true)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.SkillLevel;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // `as SkillLevel?` accepts null and clears the level, and any value that `as` cannot unbox
      // to SkillLevel also gives null rather than an exception.
      value.SkillLevel = val as SkillLevel?;
    }
  }

  
  public
          class LessonObjectDescriptor_Popularity_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Popularity_Property(IZTypeMap typeMap) : base(typeMap, "Popularity", "popularity", typeof(short?), null, new HashSet<string>(), null, true)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Popularity;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // `as short?` only unboxes a boxed short: a boxed int 3 yields null and clears Popularity,
      // while a boxed (short)3 stores 3.
      value.Popularity = val as short?;
    }
  }

  
  public
          class LessonObjectDescriptor_Difficulty_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Difficulty_Property(IZTypeMap typeMap) : base(typeMap, "Difficulty", "difficulty", typeof(short?), null, new HashSet<string>(), null, true)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Difficulty;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // Same unboxing rule as Popularity: an int passed in is stored as null, not as its number.
      value.Difficulty = val as short?;
    }
  }

  
  public
          class LessonObjectDescriptor_CompletePageContent_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Same type, string set and flag as WebPageContent, but read and written separately through
    /// CompletePageContent.
    /// </summary>
    public
            LessonObjectDescriptor_CompletePageContent_Property(IZTypeMap typeMap) : base(typeMap, "CompletePageContent", "completePageContent", typeof(WebPageContent), null, new HashSet<string>{null, "Lite"}, null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.CompletePageContent;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      value.CompletePageContent = val as WebPageContent;
    }
  }

  
  public
          class LessonObjectDescriptor_CompletePageContentId_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_CompletePageContentId_Property(IZTypeMap typeMap) : base(typeMap, "CompletePageContentId", "completePageContentId", typeof(string), null, new HashSet<string>{null, "Me"}, null, false)
    {
      IsSettable = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.CompletePageContentId;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // Direct string cast, so null clears the id while a non-string value throws.
      value.CompletePageContentId = (string)val;
    }
  }

  
  /// <summary>
  /// Id is settable and flagged inherited; Context is the only other member here with both flags.
  /// </summary>
  public

          class LessonObjectDescriptor_Id_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
    {
      IsSettable = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Id;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      value.Id = (string)val;
    }
  }

  
  public
          class LessonObjectDescriptor_KeyId_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// KeyId, ItemId, Uuid, EventProperties, EventTags and Log all follow one pattern: inherited,
    /// ignored for input and output, and readable only through GetValue.
    /// </summary>
    public
            LessonObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.KeyId;
    }
  }

  
  public
          class LessonObjectDescriptor_ItemId_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.ItemId;
    }
  }

  
  public
          class LessonObjectDescriptor_Uuid_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Uuid;
    }
  }

  
  public
          class LessonObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.EventProperties;
    }
  }

  
  public
          class LessonObjectDescriptor_EventTags_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.EventTags;
    }
  }

  
  public
          class LessonObjectDescriptor_Log_Property : ZPropertyDescriptor
  {
    public
            LessonObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Log;
    }
  }

  
  public
          class LessonObjectDescriptor_Context_Property : ZPropertyDescriptor
  {
    /// <summary>
    /// Same flags and accessors as LessonChallengeObjectDescriptor_Context_Property, with Lesson as
    /// the target type.
    /// </summary>
    public
            LessonObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
    {
      IsInputIgnored = true;
      IsOutputIgnored = true;
      IsSettable = true;
      IsInherited = true;
    }

    public
            override object GetValue(object o)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.Context;
    }

    public
            override void SetValue(object o, object val)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // `as IZContext` stores null for null or a non-context value, so this cast cannot throw;
      // only the target guard can.
      value.Context = val as IZContext;
    }
  }

  
  public
          class LessonObjectDescriptor_GetWebPageContent_Method : ZMethodDescriptor
  {
    /// <summary>
    /// Declared as a parameterless Query returning IZResult&lt;WebPageContent&gt;; the empty
    /// parameter list matches Invoke, which never reads args.
    /// </summary>
    public
            LessonObjectDescriptor_GetWebPageContent_Method(IZTypeMap typeMap) : base(typeMap, "GetWebPageContent", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<WebPageContent>), new HashSet<string>{null, "Lite"}, null, false)
    {
    }

    /// <summary>
    /// Runs the Lesson guard, then returns Lesson.GetWebPageContent's result; context and args are
    /// both left unused.
    /// </summary>
    public
            override object Invoke(IZContext context, object o, params object[] args)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.GetWebPageContent();
    }
  }

  
  public
          class LessonObjectDescriptor_GetSteps_Method : ZMethodDescriptor
  {
    /// <summary>
    /// Built with the set null and "Me", the same as the Steps property, but the declared result
    /// element is an array.
    /// </summary>
    public
            LessonObjectDescriptor_GetSteps_Method(IZTypeMap typeMap) : base(typeMap, "GetSteps", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<LessonStep[]>), new HashSet<string>{null, "Me"}, null, false)
    {
    }

    public
            override object Invoke(IZContext context, object o, params object[] args)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // The context argument is not forwarded, so GetSteps runs without it.
      return value.GetSteps();
    }
  }

  
  public
          class LessonObjectDescriptor_GetCoverImageFile_Method : ZMethodDescriptor
  {
    /// <summary>
    /// The only method passing true as the final base argument, matching the CoverImageFile
    /// property's set and flag.
    /// </summary>
    public
            LessonObjectDescriptor_GetCoverImageFile_Method(IZTypeMap typeMap) : base(typeMap, "GetCoverImageFile", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<DataFile>), new HashSet<string>{null, "Lite", "Me"}, null, true)
    {
    }

    public
            override object Invoke(IZContext context, object o, params object[] args)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      return value.GetCoverImageFile();
    }
  }

  
  public
          class LessonObjectDescriptor_GetCompletePageContent_Method : ZMethodDescriptor
  {
    /// <summary>
    /// Same set, flag and return type as GetWebPageContent.
    /// </summary>
    public
            LessonObjectDescriptor_GetCompletePageContent_Method(IZTypeMap typeMap) : base(typeMap, "GetCompletePageContent", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<WebPageContent>), new HashSet<string>{null, "Lite"}, null, false)
    {
    }

    public
            override object Invoke(IZContext context, object o, params object[] args)
    {
      var value = o as Lesson ?? throw new System.NullReferenceException(string.Format("{0} is not a Lesson", o.GetType()));
      // Any values in args are dropped because GetCompletePageContent takes none.
      return value.GetCompletePageContent();
    }
  }
}
