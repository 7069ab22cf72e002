/*
 * Describes the EventTags dictionary of UserSkillKey as a read-only property. It is ignored for
 * input and output and marked inherited. Only GetValue is overridden, and unlike the Context
 * property it has no IsSettable flag or SetValue.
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
	public class UserSkillKeyObjectDescriptor_EventTags_Property: ZPropertyDescriptor
	{
		public UserSkillKeyObjectDescriptor_EventTags_Property(
				IZTypeMap typeMap):
				base(
				typeMap, "EventTags", "eventTags",
				typeof( Dictionary<string, object> ),
				(object)null, new HashSet<string>(),
				(IApiAuthorize)null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			// Any instance that is not a UserSkillKey throws, and a null o throws from the GetType
			// call that builds the message.
			var source =
					o as Veldetro.Core.Skills.Levels.UserSkillKey ??
					throw new NullReferenceException(string.Format("{0} is not a UserSkillKey", (object)o.GetType()));

			return source.EventTags;
		}

		

	}
}
