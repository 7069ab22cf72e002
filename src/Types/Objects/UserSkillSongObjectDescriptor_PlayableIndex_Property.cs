/*
 * Describes UserSkillSong.PlayableIndex as a settable long property named "playableIndex", with 0
 * passed as its default.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSongObjectDescriptor_PlayableIndex_Property: ZPropertyDescriptor
	{
		public UserSkillSongObjectDescriptor_PlayableIndex_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "PlayableIndex", "playableIndex",
				typeof( long ),
				(object)0, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var source =
					o as UserSkillSong ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSong", (object)o.GetType()));

			// The long is boxed on return, so callers receive an object holding a long.
			return source.PlayableIndex;
		}

		public override void SetValue(object o, object val)
		{
			var source =
					o as UserSkillSong ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSong", (object)o.GetType()));

			
			// Unboxing requires val to hold exactly a long. A boxed int 5 throws
			// InvalidCastException and null throws NullReferenceException, unlike the
			// reference-typed properties, which fall back to null.
			source.PlayableIndex = (long )val;
		}

	}
}
