/*
 * Exposes the Context member of UserSkillKey as a property descriptor named "Context"/"context" of
 * type IZContext. Both accessors reach the member by casting the untyped instance to UserSkillKey.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillKeyObjectDescriptor_Context_Property: ZPropertyDescriptor
	{
		public UserSkillKeyObjectDescriptor_Context_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "Context", "context",
				typeof( IZContext ),
				(object)null, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			// The property is hidden from both input and output, yet it is settable and marked
			// inherited.
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var source =
					o as Veldetro.Core.Skills.Levels.UserSkillKey ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillKey", (object)o.GetType()));

			return source.Context;
		}

		public override void SetValue(object o, object val)
		{
			var source =
					o as Veldetro.Core.Skills.Levels.UserSkillKey ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillKey", (object)o.GetType()));

			// The as cast turns null, or a value of any other type, into null, so the stored
			// context is cleared rather than an exception being thrown.
			source.Context = val as IZContext;
		}

	}
}
