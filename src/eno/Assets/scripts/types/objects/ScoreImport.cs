/*
 * Describes Veldetro.Core.Songs.Scores.ScoreImport to the IZ type map. The object descriptor
 * registers its property descriptors under the names ScoreImport and ScoreImportInput, and each
 * property descriptor reads one member by name and, if it is settable, writes it too. Getters and
 * setters narrow the untyped argument with as and throw NullReferenceException naming the runtime
 * type when it is not a ScoreImport. The counts and the two versions can be set, while Score and
 * UnsupportedCount are read-only and ignored for input and output.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects {
	#region Descriptor Classes

	/// <summary>
	/// Builds one descriptor per member and hands each to LoadProperty in the order written, and
	/// every descriptor shares the typeMap given here.
	/// </summary>
	public class ScoreImportObjectDescriptor : ZObjectDescriptor {
		/// <summary>
		/// The type is written fully qualified because this file does not import
		/// Veldetro.Core.Songs.Scores; the shorter Songs.Scores.ScoreImport used below resolves
		/// through the enclosing Veldetro.Core namespace.
		/// </summary>
		public ScoreImportObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoreImport", "ScoreImportInput", typeof(Veldetro.Core.Songs.Scores.ScoreImport), false, false, 0) {
			LoadProperty(new ScoreImportObjectDescriptor_Score_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_SectionCount_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_SegmentCount_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_FingeringCount_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_UnsupportedCount_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_LastVersion_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_CurrentVersion_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Errors_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Warnings_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Details_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_ReadingOptions_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_SegmentBeats_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_ChunkBeats_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new ScoreImportObjectDescriptor_Context_Property(typeMap));
		}
	}

	/// <summary>
	/// Score, LastVersion and CurrentVersion each pass a set holding "default", where the other
	/// descriptors pass an empty set.
	/// </summary>
	public class ScoreImportObjectDescriptor_Score_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap, "Score", "score", typeof(Songs.Scores.Score), null, new HashSet<string> { "default" }, null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).Score;
		}
	}

	/// <summary>
	/// SectionCount, SegmentCount and FingeringCount are settable ints with a default of 0.
	/// </summary>
	public class ScoreImportObjectDescriptor_SectionCount_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_SectionCount_Property(IZTypeMap typeMap) : base(typeMap, "SectionCount", "sectionCount", typeof(int), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).SectionCount;
		}

		/// <summary>
		/// (int) val unboxes, so val must be a boxed int: a boxed long 4L throws
		/// InvalidCastException even though the number fits.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).SectionCount = (int) val;
		}
	}

	public class ScoreImportObjectDescriptor_SegmentCount_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_SegmentCount_Property(IZTypeMap typeMap) : base(typeMap, "SegmentCount", "segmentCount", typeof(int), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).SegmentCount;
		}

		public override void SetValue(object o, object val) {
			(o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).SegmentCount = (int) val;
		}
	}

	/// <summary>
	/// FingeringCount has the same exact-int unboxing rule in its SetValue.
	/// </summary>
	public class ScoreImportObjectDescriptor_FingeringCount_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_FingeringCount_Property(IZTypeMap typeMap) : base(typeMap, "FingeringCount", "fingeringCount", typeof(int), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).FingeringCount;
		}

		public override void SetValue(object o, object val) {
			(o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).FingeringCount = (int) val;
		}
	}

	/// <summary>
	/// UnsupportedCount is a Dictionary&lt;string, int&gt; with no setter override and both ignore
	/// flags, so this descriptor only reads it.
	/// </summary>
	public class ScoreImportObjectDescriptor_UnsupportedCount_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_UnsupportedCount_Property(IZTypeMap typeMap) : base(typeMap, "UnsupportedCount", "unsupportedCount", typeof(Dictionary<string, int>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).UnsupportedCount;
		}
	}

	/// <summary>
	/// LastVersion and CurrentVersion pass true as the last base-constructor argument, unlike the
	/// count descriptors.
	/// </summary>
	public class ScoreImportObjectDescriptor_LastVersion_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_LastVersion_Property(IZTypeMap typeMap) : base(typeMap, "LastVersion", "lastVersion", typeof(Songs.Scores.ScoreVersion), null, new HashSet<string> { "default" }, null, true) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).LastVersion;
		}

		/// <summary>
		/// as makes a value that is not a ScoreVersion store null rather than throw, and
		/// CurrentVersion's setter behaves the same way.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).LastVersion = val as Songs.Scores.ScoreVersion;
		}
	}

	public class ScoreImportObjectDescriptor_CurrentVersion_Property : ZPropertyDescriptor {
		public ScoreImportObjectDescriptor_CurrentVersion_Property(IZTypeMap typeMap) : base(typeMap, "CurrentVersion", "currentVersion", typeof(Songs.Scores.ScoreVersion), null, new HashSet<string> { "default" }, null, true) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).CurrentVersion;
		}

		public override void SetValue(object o, object val) {
			(o as Songs.Scores.ScoreImport ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreImport")).CurrentVersion = val as Songs.Scores.ScoreVersion;
		}
	}


	#endregion

}
