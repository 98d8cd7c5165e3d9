using System;
using System.IO;
using System.Xml;

/// <summary>
/// The XML helpers of the Java conversion that the converted XML code names (global namespace,
/// like SupportClass).
/// </summary>

/// <summary>The attributes of an element handed to a SAX content handler.</summary>
public class SaxAttributesSupport
{
}

/// <summary>The input source a SAX entity resolver returns for an external entity.</summary>
public class XmlSourceSupport
{
}

/// <summary>A DOM node as the source of a transformation.</summary>
public class DomSourceSupport
{
	private XmlNode node;

	public DomSourceSupport(XmlNode node)
	{
		this.node = node;
	}

	public XmlNode Node
	{
		get { return node; }
	}
}

/// <summary>A stream as the result of a transformation.</summary>
public class GenericResultSupport
{
	private Stream stream;

	public GenericResultSupport(Stream stream)
	{
		this.stream = stream;
	}

	public Stream Stream
	{
		get { return stream; }
	}
}

/// <summary>The identity transformation: writes the source node to the result stream.</summary>
public class TransformerSupport
{
	public static TransformerSupport NewInstance()
	{
		return new TransformerSupport();
	}

	public static TransformerSupport NewTransform(TransformerSupport templates)
	{
		return new TransformerSupport();
	}

	public void DoTransform(DomSourceSupport source, GenericResultSupport result)
	{
		XmlWriter writer = XmlWriter.Create(result.Stream);
		source.Node.WriteTo(writer);
		writer.Flush();
	}
}
