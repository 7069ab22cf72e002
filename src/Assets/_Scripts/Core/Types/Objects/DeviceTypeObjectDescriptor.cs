/*
 * Registers IZ.Core.Auth.DeviceType under "DeviceType" with no property descriptors. The full name
 * is written out because no using directive above imports IZ.Core.Auth.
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
	/// <summary>Type of device</summary>
	public class DeviceTypeObjectDescriptor : ZObjectDescriptor {
		public DeviceTypeObjectDescriptor(IZTypeMap typeMap) : base (typeMap, "DeviceType", "DeviceType", typeof (IZ.Core.Auth.DeviceType), false, true, 0) {
		}
	}
}
