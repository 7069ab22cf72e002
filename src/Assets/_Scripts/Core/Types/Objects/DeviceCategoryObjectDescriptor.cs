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
	/// <summary>Type of device source to differentiate it from other kinds of device there are in the device type system</summary>
	public class DeviceCategoryObjectDescriptor : ZObjectDescriptor {
		public DeviceCategoryObjectDescriptor(IZTypeMap typeMap) : base (typeMap, "DeviceCategory", "DeviceCategory", typeof (DeviceCategory), false, true, 0) {
		}
	}
}
