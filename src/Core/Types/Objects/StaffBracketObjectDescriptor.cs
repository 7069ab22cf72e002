/*
 * Registers StaffBracket under "StaffBracket" for both name arguments, with the same false, true
 * and 0 flags as SongSection. It loads no properties or methods, so none of a bracket's members
 * are described here.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Types.Objects
{
	public class StaffBracketObjectDescriptor : ZObjectDescriptor
	{
		public StaffBracketObjectDescriptor(IZTypeMap typeMap)
			: base(
				typeMap,
				"StaffBracket",
				"StaffBracket",
				typeof(StaffBracket),
				false,
				true, 0)
		{			
		}
	}
}
