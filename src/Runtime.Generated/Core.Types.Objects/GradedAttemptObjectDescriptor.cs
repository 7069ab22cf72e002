using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes the API type information of a GradedAttempt object.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Create a new instance of the GradedAttemptObject type descriptor
        /// </summary>
        
        public GradedAttemptObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GradedAttempt", "GradedAttemptInput", typeof(GradedAttempt), false, false, (byte)0)
        {
			LoadProperty(new GradedAttemptObjectDescriptor_ExpectedScorePart_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_ExpectedScorePartId_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_ExpectedScorePartScoreId_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_ExpectedScorePartScore_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Points_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Accuracy_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Timing_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Dynamics_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_TimingAttack_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_TimingRelease_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_NotesHit_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_NoteCount_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_NotesExtra_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Minutes_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_PlayedNotes_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Options_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_BeatRange_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_MeasureRange_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_DifficultyMult_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_AllMarks_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Skill_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Focus_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Difficulty_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_KeyName_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_SongGenre_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_IsTimeComplete_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_IsAttemptComplete_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_IsTimePreRoll_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Timer_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_HasPendingDrillDown_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_ScoreHistories_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_GradedChildren_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_IsRepeat_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new GradedAttemptObjectDescriptor_Context_Property(typeMap));
        }
    }
    
    /// <summary>
    /// Describes the API type information of the ExpectedScorePart property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_ExpectedScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the ExpectedScorePartProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_ExpectedScorePart_Property(IZTypeMap typeMap)
            : base(typeMap, "ExpectedScorePart", "expectedScorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
			IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.ExpectedScorePart;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.ExpectedScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the ExpectedScorePartId property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_ExpectedScorePartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the ExpectedScorePartIdProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_ExpectedScorePartId_Property(IZTypeMap typeMap)
            : base(typeMap, "ExpectedScorePartId", "expectedScorePartId", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.ExpectedScorePartId;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.ExpectedScorePartId = (string)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the ExpectedScorePartScoreId property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_ExpectedScorePartScoreId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the ExpectedScorePartScoreIdProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_ExpectedScorePartScoreId_Property(IZTypeMap typeMap)
            : base(typeMap, "ExpectedScorePartScoreId", "expectedScorePartScoreId", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.ExpectedScorePartScoreId;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.ExpectedScorePartScoreId = (string)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the ExpectedScorePartScore property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_ExpectedScorePartScore_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the ExpectedScorePartScoreProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_ExpectedScorePartScore_Property(IZTypeMap typeMap)
            : base(typeMap, "ExpectedScorePartScore", "expectedScorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), null, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.ExpectedScorePartScore;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.ExpectedScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Points property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Points_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the PointsProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Points_Property(IZTypeMap typeMap)
            : base(typeMap, "Points", "points", typeof(ulong), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Points;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Points = (ulong)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Score property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Score_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the ScoreProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Score_Property(IZTypeMap typeMap)
            : base(typeMap, "Score", "score", typeof(short), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Score;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Score = (short)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Accuracy property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Accuracy_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the AccuracyProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Accuracy_Property(IZTypeMap typeMap)
            : base(typeMap, "Accuracy", "accuracy", typeof(short), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Accuracy;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Accuracy = (short)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Timing property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Timing_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the TimingProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Timing_Property(IZTypeMap typeMap)
            : base(typeMap, "Timing", "timing", typeof(short), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Timing;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Timing = (short)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Dynamics property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Dynamics_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the DynamicsProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Dynamics_Property(IZTypeMap typeMap)
            : base(typeMap, "Dynamics", "dynamics", typeof(short), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Dynamics;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Dynamics = (short)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the TimingAttack property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_TimingAttack_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the TimingAttackProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_TimingAttack_Property(IZTypeMap typeMap)
            : base(typeMap, "TimingAttack", "timingAttack", typeof(decimal), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.TimingAttack;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.TimingAttack = (decimal)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the TimingRelease property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_TimingRelease_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the TimingReleaseProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_TimingRelease_Property(IZTypeMap typeMap)
            : base(typeMap, "TimingRelease", "timingRelease", typeof(decimal), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.TimingRelease;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.TimingRelease = (decimal)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the NotesHit property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_NotesHit_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the NotesHitProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_NotesHit_Property(IZTypeMap typeMap)
            : base(typeMap, "NotesHit", "notesHit", typeof(uint), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.NotesHit;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.NotesHit = (uint)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the NoteCount property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_NoteCount_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the NoteCountProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_NoteCount_Property(IZTypeMap typeMap)
            : base(typeMap, "NoteCount", "noteCount", typeof(uint), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.NoteCount;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.NoteCount = (uint)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the NotesExtra property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_NotesExtra_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the NotesExtraProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_NotesExtra_Property(IZTypeMap typeMap)
            : base(typeMap, "NotesExtra", "notesExtra", typeof(uint), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.NotesExtra;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.NotesExtra = (uint)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Minutes property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Minutes_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the MinutesProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Minutes_Property(IZTypeMap typeMap)
            : base(typeMap, "Minutes", "minutes", typeof(double), 0, new HashSet<String>{  }, null, false)
        {
			
			IsSettable = true;
			
			IsObservable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Minutes;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Minutes = (double)val;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the PlayedNotes property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the PlayedNotesProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap)
            : base(typeMap, "PlayedNotes", "playedNotes", typeof(System.Collections.Generic.List<Veldetro.Core.Recording.PlayedNote>), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.PlayedNotes;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Staves property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the StavesProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Staves_Property(IZTypeMap typeMap)
            : base(typeMap, "Staves", "staves", typeof(System.Collections.Generic.List<Veldetro.Core.Grading.Graded.GradedStaff>), null, new HashSet<String>{ null }, null, false)
        {
			
			IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Staves;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Staves = val as System.Collections.Generic.List<Veldetro.Core.Grading.Graded.GradedStaff>;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Options property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Options_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the OptionsProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Options_Property(IZTypeMap typeMap)
            : base(typeMap, "Options", "options", typeof(Veldetro.Core.Grading.Gradings.GradingOptions), null, new HashSet<String>{ null }, null, false)
        {
			
			IsSettable = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Options;
        }
        /// <summary>
        /// Set the value of a property on an object.
        /// </summary>
        /// <param name="o">The object to set the property of.</param>
        /// <param name="val">The value to set the property to.</param>
            
        public override void SetValue(object o, object val)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            target.Options = val as Veldetro.Core.Grading.Gradings.GradingOptions;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the BeatRange property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_BeatRange_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the BeatRangeProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_BeatRange_Property(IZTypeMap typeMap)
            : base(typeMap, "BeatRange", "beatRange", typeof(Veldetro.Core.Time.BeatRange), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.BeatRange;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the MeasureRange property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_MeasureRange_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the MeasureRangeProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_MeasureRange_Property(IZTypeMap typeMap)
            : base(typeMap, "MeasureRange", "measureRange", typeof(Veldetro.Core.Time.MeasureRange), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.MeasureRange;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the DifficultyMult property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_DifficultyMult_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the DifficultyMultProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_DifficultyMult_Property(IZTypeMap typeMap)
            : base(typeMap, "DifficultyMult", "difficultyMult", typeof(double), 0, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.DifficultyMult;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the AllMarks property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_AllMarks_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the AllMarksProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_AllMarks_Property(IZTypeMap typeMap)
            : base(typeMap, "AllMarks", "allMarks", typeof(System.Collections.Generic.List<Veldetro.Core.Grading.Graded.GradedMark>), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.AllMarks;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Skill property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Skill_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the SkillProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Skill_Property(IZTypeMap typeMap)
            : base(typeMap, "Skill", "skill", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
            IsObservable = true;
			
            MetricName = "skill";
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Skill;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Focus property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Focus_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the FocusProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Focus_Property(IZTypeMap typeMap)
            : base(typeMap, "Focus", "focus", typeof(Veldetro.Core.Grading.Graded.GradingGroup), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
            IsObservable = true;
			
            MetricName = "focus";
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Focus;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the Difficulty property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_Difficulty_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the DifficultyProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_Difficulty_Property(IZTypeMap typeMap)
            : base(typeMap, "Difficulty", "difficulty", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
            IsObservable = true;
			
            MetricName = "difficulty";
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.Difficulty;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the KeyName property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_KeyName_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the KeyNameProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_KeyName_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyName", "keyName", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
            IsObservable = true;
			
            MetricName = "key_sig";
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.KeyName;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the SongGenre property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_SongGenre_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the SongGenreProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_SongGenre_Property(IZTypeMap typeMap)
            : base(typeMap, "SongGenre", "songGenre", typeof(string), null, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
            IsObservable = true;
			
            MetricName = "genre";
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.SongGenre;
        }
        
    }
    
    /// <summary>
    /// Describes the API type information of the IsTimeComplete property.
    ///
    /// This is an automatically generated class by zbg.exe.
    /// Do not make direct changes to it.
    /// </summary>
    
    public class GradedAttemptObjectDescriptor_IsTimeComplete_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Create a new instance of the IsTimeCompleteProperty property descriptor
        /// </summary>
            
		public GradedAttemptObjectDescriptor_IsTimeComplete_Property(IZTypeMap typeMap)
            : base(typeMap, "IsTimeComplete", "isTimeComplete", typeof(bool), false, new HashSet<String>{  }, null, false)
        {
            IsInputIgnored = true;
			
            IsOutputIgnored = true;
			
        }
        
        /// <summary>
        /// Access the value of the property on the specified object.
        /// </summary>
        /// <param name="o">The object to access the property of.</param>
        /// <returns>The value of the property.</returns>
            
        public override object GetValue(object o)
        {
            GradedAttempt target = o as GradedAttempt;
            if (target == null) throw new NullReferenceException(string.Format("{0} is not a GradedAttempt", o.GetType()));
            return target.IsTimeComplete;
        }
        
    }
    
}
