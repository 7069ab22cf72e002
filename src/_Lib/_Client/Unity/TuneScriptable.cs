/*
 * An empty ScriptableObject base with no members of its own.
 */
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using Lib.UniTasks;
using UnityEngine;

namespace Lib.Behaviours
{
	public class TuneScriptable : ScriptableObject
	{
	}
}
