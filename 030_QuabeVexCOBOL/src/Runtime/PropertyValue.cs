using System;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
	// structure to hold info about properties
	internal class PropertyValue
	{
		// pointer to value
		internal Reference Ref2PropertyValue;

		// length of value
		internal uint PropertyLength;

		// type of value
		internal uint PropertyType;

		// cliented property value - used if Ref2PropertyValue has passed by value
		byte[] clonedPropertyValue;

		/// <summary>
		/// With clone set, the first PropertyLength bytes are copied into a private buffer so later
		/// changes to the caller's data do not affect the stored value.
		/// </summary>
		internal PropertyValue(RunUnit runUnit, Reference PropertyValue, uint PropertyLength,
								bool clone, uint PropertyType)
		{
			this.PropertyLength = PropertyLength;
			this.PropertyType 	= PropertyType;
			if (clone)
			{
				clonedPropertyValue = new byte[(int)PropertyLength];
				byte[] propData = PropertyValue.GetBytes(0, (int)PropertyLength);
				System.Array.Copy(propData, 0, clonedPropertyValue, 0, propData.Length);
				Ref2PropertyValue = new Reference(clonedPropertyValue, 0);
			}
			else
				Ref2PropertyValue = PropertyValue.Clone();
		}
	}
}
