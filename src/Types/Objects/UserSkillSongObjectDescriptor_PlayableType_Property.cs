/*
 * Exposes UserSkillSong.PlayableType, a string, as a read-only property. It is left out of input
 * and output, has no SetValue override, and is flagged observable with the metric name
 * "playable_type".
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
	public class UserSkillSongObjectDescriptor_PlayableType_Property: ZPropertyDescriptor
	{
		public UserSkillSongObjectDescriptor_PlayableType_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "PlayableType", "playableType",
				typeof( string ),
				(object)null, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsObservable = true;
			MetricName = "playable_type";
		}

		public override object GetValue(object o)
		{
			// An instance that is not a UserSkillSong throws NullReferenceException naming its
			// runtime type, and a null o throws from the GetType call that builds that message.
			var source =
					o as UserSkillSong ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillSong", (object)o.GetType()));

			return source.PlayableType;
		}

		

	}
}
