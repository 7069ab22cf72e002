/*
 * Registers System.DateTime with the IZ type map, passing "DateTime" for both name arguments and
 * loading no property descriptors.
 */
using System;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using RestEase;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Files;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Diagrams;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Types.Objects {
	/// <summary>Data type representing an instant in time</summary>
	public class DateTimeObjectDescriptor : ZObjectDescriptor {
		/// <summary>
		/// Passes false, true, 0 as its flags, the same as DeviceTypeObjectDescriptor.
		/// </summary>
		public DateTimeObjectDescriptor(IZTypeMap typeMap) : base (typeMap, "DateTime", "DateTime", typeof (DateTime), false, true, 0) {
		}
	}
}
