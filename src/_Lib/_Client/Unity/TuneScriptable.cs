using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Extensions;
using IZ.Core.Observability.Logging;
using Lib.Audio;
using Lib.Messaging;
using Lib.UniTasks;
using UnityEngine;

namespace Lib.Behaviours
{
	public class TuneScriptable : ScriptableObject
	{
	}
}
