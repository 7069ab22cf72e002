/*
 * Exposes UserSkillSet.GetSongs as a query that takes one optional playableIndex argument of type
 * long?, with null as its default. Its declared result is IZResult<UserSkillSong[]>.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSetObjectDescriptor_GetSongs_Method: ZMethodDescriptor
	{
		public UserSkillSetObjectDescriptor_GetSongs_Method(
				IZTypeMap typeMap):
				base(
				typeMap, "GetSongs", ApiExecutionType.Query,
				new List<ZParameterDescriptor>{new ZParameterDescriptor(typeMap, "playableIndex", typeof( long?), (object)null, false, false, true)},
				typeof( IZResult<UserSkillSong[]> ),
				new HashSet<string>{null},
				(IApiAuthorize)null, false)
		{
		}

		public override object Invoke(
				IZ.Core.Contexts.IZContext context,
				object o, params object[] args)
		{	
			var source =
					o as UserSkillSet ??
					throw new System.NullReferenceException(string.Format("{0} is not a UserSkillSet", (object)o.GetType()));

			// args[0] is read by position, so args needs at least one element. A boxed long 3
			// passes as 3, while null or a boxed int 3 passes as null.
			return source. GetSongs(
				args[0] as long?);
		}
	}
}
