/*
 * Lets callers of this descriptor read and replace the Chords list of a UserSkillSet, typed as
 * List<UserSkillChord>. Both accessors cast the untyped instance first. When it is not a
 * UserSkillSet, they throw NullReferenceException naming its runtime type.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSetObjectDescriptor_Chords_Property: ZPropertyDescriptor
	{
		public UserSkillSetObjectDescriptor_Chords_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "Chords", "chords",
				typeof( List<UserSkillChord> ),
				(object)null, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var source =
					o as UserSkillSet ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSet", (object)o.GetType()));

			return source.Chords;
		}

		public override void SetValue(object o, object val)
		{
			var source =
					o as UserSkillSet ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSet", (object)o.GetType()));

			
			// Anything that is not a List<UserSkillChord>, such as an array of chords, is stored
			// as null.
			source.Chords = val as List<UserSkillChord>;
		}

	}
}
