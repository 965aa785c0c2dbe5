// Stand-in for the XML add-ons of ICSharpCode.TextEditor, which no package registry serves.
using System.IO;
using System.Xml;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor.Addons
{
	/// <summary>
	/// Folds are not drawn by this stand-in, so there is nothing to compute.
	/// </summary>
	public class XmlFoldingStrategy : IFoldingStrategy
	{
	}

	/// <summary>
	/// Indents the XML with System.Xml's indenting writer.
	/// </summary>
	public class XmlFormattingStrategy : IFormattingStrategy
	{
		public string Format(string text)
		{
			var document = new XmlDocument();
			document.LoadXml(text);
			var output = new StringWriter();
			using (var writer = XmlWriter.Create(output, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = document.FirstChild.NodeType != XmlNodeType.XmlDeclaration }))
			{
				document.Save(writer);
			}
			return output.ToString();
		}
	}
}
