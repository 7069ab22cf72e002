/*
 * Describes the Question, Quiz and ScoreChunk types to the IZ API type system. Each
 * ZPropertyDescriptor subclass exposes one member through GetValue and, where it overrides it,
 * SetValue. Each ZMethodDescriptor subclass forwards Invoke to a parameterless method on the
 * target. Object descriptors such as QuizObjectDescriptor build their member descriptors from the
 * IZTypeMap they receive and register them in order with LoadProperty and LoadMethod. Every
 * accessor casts the untyped target with `as` and throws a NullReferenceException naming the
 * runtime type when the cast fails.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Lessons;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
 
namespace Veldetro.Core.Types.Objects {
    /// <summary>
    /// Exposes Question.Heading as the API member "heading" with type string, settable through
    /// SetValue. It passes a null fifth argument and an empty string set, and its final base flag
    /// is false, which is the only base argument that separates it from Body.
    /// </summary>
    public class QuestionObjectDescriptor_Heading_Property : ZPropertyDescriptor {
 
        /// <summary>
        /// The base call takes the type map, the member name, the camelCase API name, the CLR type,
        /// a fifth value (null here, 0u for the uint ChunkIdx), a string set, null, and a flag; the
        /// member descriptors below vary only in these shown values and in the flags set in the
        /// body.
        /// </summary>
        public QuestionObjectDescriptor_Heading_Property(IZTypeMap typeMap) : 
                base(typeMap, "Heading", "heading", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// When o is null, `as` yields null, and evaluating o.GetType() inside the throw expression
        /// raises a plain NullReferenceException before the message is built. A non-null target of
        /// another type gets the message with its type name.
        /// </summary>
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Heading;
        
        /// <summary>
        /// The explicit string cast passes null through unchanged but throws InvalidCastException
        /// for any non-string value, so callers must hand over an actual string.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Heading = (System.String)val;
        }
    }
    /// <summary>
    /// Same shape as the Heading descriptor for Question.Body, except that the final base flag is
    /// true.
    /// </summary>
    public class QuestionObjectDescriptor_Body_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Body_Property(IZTypeMap typeMap) : 
                base(typeMap, "Body", "body", typeof(System.String), null, new HashSet<string>() {}, null, true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Body;
        
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Body = (System.String)val;
        }
    }
    /// <summary>
    /// Stores the answer id exactly as given; nothing in this descriptor compares it with the ids
    /// in the Answers list.
    /// </summary>
    public class QuestionObjectDescriptor_CorrectAnswerId_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_CorrectAnswerId_Property(IZTypeMap typeMap) : 
                base(typeMap, "CorrectAnswerId", "correctAnswerId", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).CorrectAnswerId;
        
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).CorrectAnswerId = (System.String)val;
        }
    }
    /// <summary>
    /// Exposes the QuestionAnswer list, settable, with a child property name and a Cascade delete
    /// behavior that link it to the answers it holds.
    /// </summary>
    public class QuestionObjectDescriptor_Answers_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Answers_Property(IZTypeMap typeMap) : 
                base(typeMap, "Answers", "answers", typeof(System.Collections.Generic.List<Veldetro.Core.Lessons.QuestionAnswer>), null, new HashSet<string>() {null}, null, false) {
            this.IsSettable = true;
            // "Question" is recorded as the child-side property name for the answers, mirroring
            // how Quiz.Questions records "Quiz" and the Question descriptors expose a Quiz member.
            this.ChildPropertyName = "Question";
            // Cascade is set only on the two list properties in this file, Answers and Questions.
            this.ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Answers;
        
        /// <summary>
        /// Unlike the string setters, `as` turns a value of any other type, such as an array or
        /// another collection type, into null, and that null is stored rather than an exception
        /// being thrown.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Answers = val as System.Collections.Generic.List<Veldetro.Core.Lessons.QuestionAnswer>;
        }
    }
    /// <summary>
    /// QuizId and the Quiz object are separate settable members; setting one through these
    /// descriptors leaves the other untouched.
    /// </summary>
    public class QuestionObjectDescriptor_QuizId_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_QuizId_Property(IZTypeMap typeMap) : 
                base(typeMap, "QuizId", "quizId", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).QuizId;
        
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).QuizId = (System.String)val;
        }
    }
    /// <summary>
    /// Exposes the owning Quiz object; its name matches the ChildPropertyName "Quiz" that
    /// QuizObjectDescriptor_Questions_Property records.
    /// </summary>
    public class QuestionObjectDescriptor_Quiz_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Quiz_Property(IZTypeMap typeMap) : 
                base(typeMap, "Quiz", "quiz", typeof(Veldetro.Core.Lessons.Quiz), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Quiz;
        
        /// <summary>
        /// A value that is not a Quiz is stored as null by the `as` conversion.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Quiz = val as Veldetro.Core.Lessons.Quiz;
        }
    }
    /// <summary>
    /// Settable and flagged IsInherited; in the Question, Quiz and ScoreChunk sets shown, only Id
    /// and Context are both inherited and settable.
    /// </summary>
    public class QuestionObjectDescriptor_Id_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Id_Property(IZTypeMap typeMap) : 
                base(typeMap, "Id", "id", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Id;
        
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Id = (System.String)val;
        }
    }
    /// <summary>
    /// Read-only: no SetValue override and IsSettable is not set, and the member is flagged both
    /// input-ignored and output-ignored. The final base flag is true here, unlike the other
    /// plumbing members.
    /// </summary>
    public class QuestionObjectDescriptor_KeyId_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : 
                base(typeMap, "KeyId", "keyId", typeof(System.String), null, new HashSet<string>() {}, null, true) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).KeyId;
        
    }
    /// <summary>
    /// Same flags as KeyId but with a false final base flag.
    /// </summary>
    public class QuestionObjectDescriptor_ItemId_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : 
                base(typeMap, "ItemId", "itemId", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        /// <summary>
        /// Returns whatever Question.ItemId yields, with no conversion.
        /// </summary>
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).ItemId;
        
    }
    /// <summary>
    /// Read-only inherited string, marked ignored for both input and output, like ItemId.
    /// </summary>
    public class QuestionObjectDescriptor_Uuid_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : 
                base(typeMap, "Uuid", "uuid", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Uuid;
        
    }
    /// <summary>
    /// Exposes the string-to-object dictionary; GetValue returns the property value as the Question
    /// returns it, so any change a caller makes affects that returned object.
    /// </summary>
    public class QuestionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : 
                base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).EventProperties;
        
    }
    /// <summary>
    /// Same dictionary type and flags as EventProperties.
    /// </summary>
    public class QuestionObjectDescriptor_EventTags_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : 
                base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).EventTags;
        
    }
    /// <summary>
    /// Exposes the IZLogger read-only and ignored for input and output; there is no setter
    /// override.
    /// </summary>
    public class QuestionObjectDescriptor_Log_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Log_Property(IZTypeMap typeMap) : 
                base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Log;
        
    }
    /// <summary>
    /// The only ignored Question member that is also settable. Its SetValue override lets code
    /// assign an IZContext even though the member carries the input-ignored and output-ignored
    /// flags.
    /// </summary>
    public class QuestionObjectDescriptor_Context_Property : ZPropertyDescriptor {
 
        public QuestionObjectDescriptor_Context_Property(IZTypeMap typeMap) : 
                base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Context;
        
        /// <summary>
        /// A value that is not an IZContext becomes null through `as` and is assigned as null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    /// <summary>
    /// Registers GetAnswers as a Query with an empty parameter list and the declared return type
    /// IZResult&lt;QuestionAnswer[]&gt;.
    /// </summary>
    public class QuestionObjectDescriptor_GetAnswers_Method : ZMethodDescriptor {
 
        public QuestionObjectDescriptor_GetAnswers_Method(IZTypeMap typeMap) : 
                base(typeMap, "GetAnswers", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>() {}, typeof(IZResult<QuestionAnswer[]>), new HashSet<string>() {null}, null, false) {
        }
        
        /// <summary>
        /// The context and args parameters are not used and extra arguments are not checked, so the
        /// call always reduces to GetAnswers() on the cast target.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args) {
            return (o as Question ?? throw new System.NullReferenceException($"{o.GetType()} is not a Question")).GetAnswers();
        }
    }
    /// <summary>
    /// Registers Quiz under the API name "Quiz" with "QuizInput" as its second name, followed by
    /// two false flags and 0.
    /// </summary>
    public class QuizObjectDescriptor : ZObjectDescriptor {
        
        public QuizObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "Quiz", "QuizInput", typeof(Quiz), false, false, 0) {

			// Every member descriptor is built with the typeMap passed to this constructor. The
			// domain members Title and Questions are loaded first, then Id and the inherited
			// plumbing members.
			LoadProperty(new QuizObjectDescriptor_Title_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_Questions_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new QuizObjectDescriptor_Context_Property(typeMap));
            // GetQuestions is the only method registered, loaded after all properties.
            LoadMethod(new QuizObjectDescriptor_GetQuestions_Method(typeMap));
        }
    }
    /// <summary>
    /// Settable string title; like Question.Body, its final base flag is true.
    /// </summary>
    public class QuizObjectDescriptor_Title_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Title_Property(IZTypeMap typeMap) : 
                base(typeMap, "Title", "title", typeof(System.String), null, new HashSet<string>() {}, null, true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Title;
        
        public override void SetValue(object o, object val) {
            (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Title = (System.String)val;
        }
    }
    /// <summary>
    /// Settable list of Questions with "Quiz" as the child-side property name and Cascade delete
    /// behavior, the parent side of the Question descriptors' Quiz and QuizId members.
    /// </summary>
    public class QuizObjectDescriptor_Questions_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Questions_Property(IZTypeMap typeMap) : 
                base(typeMap, "Questions", "questions", typeof(System.Collections.Generic.List<Veldetro.Core.Lessons.Question>), null, new HashSet<string>() {null}, null, false) {
            this.IsSettable = true;
            this.ChildPropertyName = "Quiz";
            this.ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Questions;
        
        /// <summary>
        /// Any value that is not exactly a List&lt;Question&gt;, such as an array, is stored as
        /// null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Questions = val as System.Collections.Generic.List<Veldetro.Core.Lessons.Question>;
        }
    }
    /// <summary>
    /// Settable and inherited, with the same pattern as the Question Id descriptor.
    /// </summary>
    public class QuizObjectDescriptor_Id_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Id_Property(IZTypeMap typeMap) : 
                base(typeMap, "Id", "id", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Id;
        
        public override void SetValue(object o, object val) {
            (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Id = (System.String)val;
        }
    }
    /// <summary>
    /// Read-only and ignored both ways, with a true final base flag as on Question.KeyId.
    /// </summary>
    public class QuizObjectDescriptor_KeyId_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : 
                base(typeMap, "KeyId", "keyId", typeof(System.String), null, new HashSet<string>() {}, null, true) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).KeyId;
        
    }
    /// <summary>
    /// Read-only inherited ItemId; no setter override.
    /// </summary>
    public class QuizObjectDescriptor_ItemId_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : 
                base(typeMap, "ItemId", "itemId", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).ItemId;
        
    }
    /// <summary>
    /// Read-only inherited Uuid, ignored for input and output.
    /// </summary>
    public class QuizObjectDescriptor_Uuid_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : 
                base(typeMap, "Uuid", "uuid", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Uuid;
        
    }
    /// <summary>
    /// Returns the Quiz's event property dictionary as is; the property is ignored for input and
    /// output.
    /// </summary>
    public class QuizObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : 
                base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).EventProperties;
        
    }
    /// <summary>
    /// Same type and flags as EventProperties.
    /// </summary>
    public class QuizObjectDescriptor_EventTags_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : 
                base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).EventTags;
        
    }
    /// <summary>
    /// Read-only IZLogger, matching the Question Log descriptor.
    /// </summary>
    public class QuizObjectDescriptor_Log_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Log_Property(IZTypeMap typeMap) : 
                base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Log;
        
    }
    /// <summary>
    /// Settable despite the input-ignored and output-ignored flags, matching the Question Context
    /// descriptor.
    /// </summary>
    public class QuizObjectDescriptor_Context_Property : ZPropertyDescriptor {
 
        public QuizObjectDescriptor_Context_Property(IZTypeMap typeMap) : 
                base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>() {}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Context;
        
        /// <summary>
        /// A non-IZContext value is assigned as null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    /// <summary>
    /// Registers GetQuestions as a Query with no parameters and the declared return type
    /// IZResult&lt;Question[]&gt;.
    /// </summary>
    public class QuizObjectDescriptor_GetQuestions_Method : ZMethodDescriptor {
 
        public QuizObjectDescriptor_GetQuestions_Method(IZTypeMap typeMap) : 
                base(typeMap, "GetQuestions", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<ZParameterDescriptor>() {}, typeof(IZResult<Question[]>), new HashSet<string>() {null}, null, false) {
        }
        
        /// <summary>
        /// Ignores context and args and calls GetQuestions() on the cast target.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args) {
            return (o as Quiz ?? throw new System.NullReferenceException($"{o.GetType()} is not a Quiz")).GetQuestions();
        }
    }
    /// <summary>
    /// Registers ScoreChunk under "ScoreChunk" and "ScoreChunkInput" with the same trailing false,
    /// false, 0 arguments as Quiz. It loads 29 properties and no methods.
    /// </summary>
    public class ScoreChunkObjectDescriptor : ZObjectDescriptor {
        
        public ScoreChunkObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoreChunk", "ScoreChunkInput", typeof(ScoreChunk), false, false, 0) {

			// Here Id is loaded first, ahead of the domain members, whereas QuizObjectDescriptor
			// loads Id after Title and Questions.
			LoadProperty(new ScoreChunkObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_ChunkIdx_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PatternId_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Pattern_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_BeatNumber_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_BeatDuration_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_FlagVal_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Marks_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_NoteCount_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_SegmentId_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Segment_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PlayableIndex_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PracticeScorePart_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PlayableHeading_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PlayableId_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_ChunkCount_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_MeasureRange_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Popularity_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Difficulty_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_PracticeKeySignatures_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_ConstrainOnset_Property(typeMap));
			// The inherited plumbing members follow the domain members, in the same order used for
			// Quiz.
			LoadProperty(new ScoreChunkObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new ScoreChunkObjectDescriptor_Context_Property(typeMap));
        }
    }
    /// <summary>
    /// Settable inherited Id, the same pattern as Quiz and Question.
    /// </summary>
    public class ScoreChunkObjectDescriptor_Id_Property : ZPropertyDescriptor {
 
        public ScoreChunkObjectDescriptor_Id_Property(IZTypeMap typeMap) : 
                base(typeMap, "Id", "id", typeof(System.String), null, new HashSet<string>() {}, null, false) {
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Id;
        
        public override void SetValue(object o, object val) {
            (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Id = (System.String)val;
        }
    }
    /// <summary>
    /// A uint index whose fifth base argument is 0u. It is flagged output-ignored but not
    /// input-ignored, and it is settable.
    /// </summary>
    public class ScoreChunkObjectDescriptor_ChunkIdx_Property : ZPropertyDescriptor {
 
        public ScoreChunkObjectDescriptor_ChunkIdx_Property(IZTypeMap typeMap) : 
                base(typeMap, "ChunkIdx", "chunkIdx", typeof(System.UInt32), 0u, new HashSet<string>() {}, null, false) {
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).ChunkIdx;
        
        /// <summary>
        /// Unboxing to UInt32 needs a boxed uint exactly: a boxed int such as 3 throws
        /// InvalidCastException, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).ChunkIdx = (System.UInt32)val;
        }
    }
    /// <summary>
    /// Settable string with a true final base flag; nothing here keeps it in step with the Pattern
    /// object.
    /// </summary>
    public class ScoreChunkObjectDescriptor_PatternId_Property : ZPropertyDescriptor {
 
        public ScoreChunkObjectDescriptor_PatternId_Property(IZTypeMap typeMap) : 
                base(typeMap, "PatternId", "patternId", typeof(System.String), null, new HashSet<string>() {}, null, true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PatternId;
        
        public override void SetValue(object o, object val) {
            (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PatternId = (System.String)val;
        }
    }
    /// <summary>
    /// Exposes a SkillPattern, named by its full namespace because that namespace is not among the
    /// using directives; the final base flag is true.
    /// </summary>
    public class ScoreChunkObjectDescriptor_Pattern_Property : ZPropertyDescriptor {
 
        public ScoreChunkObjectDescriptor_Pattern_Property(IZTypeMap typeMap) : 
                base(typeMap, "Pattern", "pattern", typeof(Veldetro.Core.Skills.Patterns.SkillPattern), null, new HashSet<string>() {}, null, true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Pattern;
        
        /// <summary>
        /// Any value that is not a SkillPattern is stored as null through `as`, with no exception.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as ScoreChunk ?? throw new System.NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Pattern = val as Veldetro.Core.Skills.Patterns.SkillPattern;
        }
    }
}
