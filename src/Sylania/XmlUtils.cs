/*
 * Serializes an object to an XML string under a root element named "root", indented when
 * readability is true.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System;

namespace Sylania
{
	public static class XmlUtils
	{
		public static string ToString<T>(T inst, bool readability)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute("root"));
			XmlSerializerNamespaces nameSpace = new XmlSerializerNamespaces();
			// An empty prefix mapped to an empty namespace stops the serializer from writing the
			// default xsi and xsd namespace declarations.
			nameSpace.Add(string.Empty, string.Empty);
			using (System.IO.MemoryStream outPutStream = new System.IO.MemoryStream())
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = readability;
				settings.NewLineChars = "\r\n";
				settings.Encoding = UTF8Encoding.UTF8;
				using (XmlWriter writer = XmlWriter.Create(outPutStream, settings))
				{
					serializer.Serialize(writer, inst, nameSpace);
					// Flushing before ToArray pushes the writer's buffered output into the stream,
					// so the returned text is complete.
					writer.Flush();
					outPutStream.Flush();

					Byte[] outStr = outPutStream.ToArray();
					return UTF8Encoding.UTF8.GetString(outStr);
				}
			}
		}
	}
}
