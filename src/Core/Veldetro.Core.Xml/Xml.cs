using IZ.Core;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using IZ.Core.Contexts;
using IZ.Core.Observability;

namespace Veldetro.Core.Xml
{
	using System;
	using System.IO;
	using System.Xml;
	using IZ.Core.Contexts;

	public static class Xml
	{
		/// <summary>
		/// Loads an XML document from a string without resolving external resources.
		/// </summary>
		internal static XmlDocument FromString(string str) {
			var xml = new XmlDocument{XmlResolver = null};
			
			xml.LoadXml(str);

			return xml;
		}
		/// <summary>
		/// Loads an XML document from a file without resolving external resources.
		/// </summary>
		internal static XmlDocument FromFile(string fileName) {
			var xml = new XmlDocument{XmlResolver = null};
			xml.Load(fileName);
			return xml;
		}
		/// <summary>
		/// Loads an XML document from a stream without resolving external resources.
		/// </summary>
		internal static XmlDocument FromStream(Stream stream)
		{
			var xml = new XmlDocument{XmlResolver = null};
			xml.Load(stream);
			return xml;
		} 
		public static async Task StreamDoc(TextReader stringReader)
		{
			
			var settings = new XmlReaderSettings(){
				Async = true,
				DtdProcessing = DtdProcessing.Parse,
				XmlResolver = null
			};
			using (var reader = XmlReader.Create(stringReader, settings))
			{
				await reader.MoveToContentAsync();

				while (await reader.ReadAsync())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							ZEnv.Log.Information("Start Element {0}", reader.Name);
							break;
						case XmlNodeType.Text:
							ZEnv.Log.Information("Text Node: {0}", await reader.GetValueAsync());
							break;
						case XmlNodeType.EndElement:
							ZEnv.Log.Information("End Element {0}", reader.Name);
							break;
						default:
							ZEnv.Log.Information("Other node {0} with value {1}", reader.NodeType,
								reader.Value);
							break;
					}
				}
			}
		}

	}
}
