/*
 * Loads an XML document from a file or an address named beforehand, and gives its elements by tag
 * name and the text of the first element of a name.
 */
using System.Xml;


internal sealed class XmlFetcher : XmlDocument {
	
	private string source = string.Empty;
	
	public void SetSource(string source) {
		this.source = source;
	}
	
	public void Load() {
		this.Load(this.source);
	}
	
	public string GetNodeText(string name) {
		return this.GetElementsByTagName(name)[0].InnerText;
	}
}
