/*
 * Registers SongSection under one name for both name arguments and loads no properties or methods.
 * Its boolean flags are false then true, unlike Staff's two falses.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Types.Objects
{
	public class SongSectionObjectDescriptor : ZObjectDescriptor
	{
		public SongSectionObjectDescriptor(IZTypeMap typeMap)
			: base(
				typeMap,
				"SongSection",
				"SongSection",
				typeof(SongSection),
				false,
				true, 0)
		{			
		}
	}
}
