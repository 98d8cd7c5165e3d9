using System;
using System.Reflection;
using System.Xml;
namespace com.hp.autopassn.common.axa
{
	
	
	/// <summary> Class to implement a delegate for Axa dispatchers.<BR></summary>
	
	
	public delegate System.Object myDelegate(XmlElement argElement, MethodInfo argMethod, System.Type argClass);
}
