/*
 * Lets callers of this descriptor read and replace the ScorePart object of a UserSkillSong. It is
 * settable and hidden from output, but unlike PlayableType it is not marked input-ignored.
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
	public class UserSkillSongObjectDescriptor_ScorePart_Property: ZPropertyDescriptor
	{
		public UserSkillSongObjectDescriptor_ScorePart_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "ScorePart", "scorePart",
				typeof( ScorePart ),
				(object)null, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var source =
					o as UserSkillSong ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSong", (object)o.GetType()));

			return source.ScorePart;
		}

		public override void SetValue(object o, object val)
		{
			var source =
					o as UserSkillSong ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSong", (object)o.GetType()));

			// An as cast is used, so null or a value of another type clears ScorePart instead of
			// throwing. The separate ScorePartId property is not touched here.
			source.ScorePart = val as ScorePart;
		}

	}
}
