/*
 * An abstract MIDI exception over ZException and a concrete format error; both pass context,
 * message and optional inner exception to the base.
 */
using System;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace Veldetro.Midi.Exceptions
{
	public class MidiFormatException : TuneMidiException
	{
		public MidiFormatException(IZContext context, string message, Exception innerException = null): base(context, message, innerException)
		{
		}
	}


	public abstract class TuneMidiException : ZException
	{
		protected TuneMidiException(IZContext context, string message, Exception innerException=null): base(context, message, innerException){}
	}
}
