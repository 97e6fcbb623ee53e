/*
 * Builds an in-memory XML document holding a declaration and one root element. Each addNewRow call
 * appends a child element carrying two attributes, and the result can be read as text or as a
 * cloned node.
 */
using System;
using System.Linq;
using System.Xml;

public class xDataTable : IDisposable
{
    private XmlDocument doc { get; set; }
    private XmlElement root { get; set; }

    public xDataTable()
    {
        doc = new XmlDocument();
        XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", null, null);
        doc.AppendChild(decl);
        root = doc.CreateElement("root");
        doc.AppendChild(root);
    }

    public void addNewRow(string childName, string KeyName, string Key, string ValueName, string Value)
    {
        XmlElement rowElem = doc.CreateElement(childName);
        XmlAttribute Key1 = doc.CreateAttribute(KeyName);
        Key1.Value = Key;
        rowElem.Attributes.Append(Key1);
        XmlAttribute Key2 = doc.CreateAttribute(ValueName);
        // The attribute ends up holding Value, because the next line replaces this text.
        Key2.InnerText=ValueName;
        Key2.Value = Value;
        rowElem.Attributes.Append(Key2);
        root.AppendChild(rowElem);
    }

    public String getXmlText()
    {
        return doc.OuterXml;
    }

    public XmlNode getXmlObject()
    {
        // XmlDocument.Clone copies the whole tree, so rows added later do not change a node
        // already returned.
        return (XmlNode)doc.Clone();
    }


    /// <summary>
    /// Only drops the references; calls made after this meet null fields.
    /// </summary>
    public void Dispose()
    {
        if (root != null)
            root = null;
        if (doc != null)
            doc = null;
    }
}
