/*
 * Defines an engraving-specific exception that hands its context, message and optional inner
 * exception to ZException.
 */
using IZ.Core.Exceptions;
using IZ.Core.Contexts;
using System;

namespace Veldetro.Core.Engraving
{
    public class EngravingException : ZException
    {
        public EngravingException(IZContext context, string message, Exception innerException = null) : base(context, message, innerException)
        {
        }
    }
}
