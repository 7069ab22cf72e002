using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using IZ.Core.Contexts;
using Veldetro.Core.Xml.MusicXml.Exceptions;
using Veldetro.Core.Xml.MusicXml.Generated;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>Reading MusicXML documents into the <see cref="Generated"/> classes.</summary>
    public static class Xmls
    {
        private static readonly Lazy<XmlSerializer> Serializer = new(() => new XmlSerializer(typeof(ScorePartwise)));

        /// <summary>
        /// The node of type T among the children of a choice (e.g. the beats of a time signature); when a choice
        /// repeats (several beats/beat-type pairs), the first one stands for the group.
        /// </summary>
        public static T GetCollapsedNode<T>(IEnumerable<object> children) where T : class
            => children?.OfType<T>().FirstOrDefault();

        /// <summary>Reads a partwise MusicXML document; a DOCTYPE is allowed but nothing external is loaded.</summary>
        public static ScorePartwise ReadScorePartwise(IZContext context, Stream stream)
        {
            XmlDocument doc;
            try
            {
                doc = Xml.FromStream(stream);
            }
            catch (XmlException e)
            {
                throw new ParseMusicXmlException(context, "not well-formed XML (" + e.Message + ")", e);
            }
            if (doc.DocumentElement?.LocalName != "score-partwise")
                throw new ParseMusicXmlException(context, $"<{doc.DocumentElement?.LocalName}> is not a partwise score");
            try
            {
                return (ScorePartwise) Serializer.Value.Deserialize(new XmlNodeReader(doc));
            }
            catch (InvalidOperationException e)
            {
                throw new ParseMusicXmlException(context, (e.InnerException ?? e).Message, e);
            }
        }
    }
}
