/*
 * Exposes UserSkillSet.GetKeys as a parameterless query method whose declared result is
 * IZResult<UserSkillKey[]>.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSetObjectDescriptor_GetKeys_Method: ZMethodDescriptor
	{
		public UserSkillSetObjectDescriptor_GetKeys_Method(
				IZTypeMap typeMap):
				base(
				typeMap, "GetKeys", ApiExecutionType.Query,
				new List<ZParameterDescriptor>{},
				typeof( IZResult<UserSkillKey[]> ),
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

			// Context and args are not used, and the call's result is returned unchanged as
			// object, so its actual type comes from GetKeys itself.
			return source. GetKeys();
		}
	}
}
