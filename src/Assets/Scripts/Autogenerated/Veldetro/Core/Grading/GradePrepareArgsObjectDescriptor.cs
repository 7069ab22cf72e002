/*
 * Exposes the logger and context of GradePrepareArgs as ZPropertyDescriptor subclasses, so a type
 * map can read them from an untyped object. Both are flagged inherited and ignored for input and
 * output. Only the context descriptor is settable and overrides SetValue.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects
{
	using Veldetro.Core.Grading;
	using IZ.Core.Api;
	using IZ.Core.Api.Types;
	using IZ.Core.Data.Attributes;
	using IZ.Core.Contexts;
	using IZ.Core.Data;
	using IZ.Core.Observability.Logging;
	using System;
	using System.Collections.Generic;
	using Veldetro.Core.Grading;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

    public class GradePrepareArgsObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
		public GradePrepareArgsObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,"Log","log",typeof(IZLogger),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			// A wrong-typed o becomes a NullReferenceException naming its runtime type. A null o
			// also ends in NullReferenceException, thrown by the GetType call inside the message.
			return (o as GradePrepareArgs ?? throw new NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).Log;
		}
	}

    public class GradePrepareArgsObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
		public GradePrepareArgsObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,"Context","context",typeof(IZContext),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradePrepareArgs ?? throw new NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).Context;
		}

		/// <summary>
		/// "val as IZContext" yields null for a value of any other type, so a wrong type clears
		/// Context without throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradePrepareArgs ?? throw new NullReferenceException($"{o.GetType()} is not a GradePrepareArgs")).Context = val as IZContext;
		}
	}
}
