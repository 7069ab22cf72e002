using System;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Xml.MusicXml.Exceptions
{
    /// <summary>A MusicXML file that cannot be read: not partwise MusicXML, or an element the import does not know.</summary>
    public class ParseMusicXmlException : ZException
    {
        public ParseMusicXmlException(IZContext context, string what, Exception innerException = null)
            : base(context, "Unable to read the MusicXML: " + what, innerException)
        {
            this.Reason = "ParseMusicXml";
        }
    }
}
