/*
 * Shows the decoded data items of one trace event in a property grid. Each CTFTraceData holds one
 * item's raw string value and an index-based name. Its Name property adds to the bracketed label
 * an argument description found through the parent trace's component and event annotations.
 * CTFTraceDataCollection stores the items and, as an ICustomTypeDescriptor, returns one read-only
 * CTFTraceDataCollectionPropertyDescriptor per item from GetProperties, so each item appears as
 * its own row. The converter leaves the collection's own value text blank while keeping the row
 * expandable.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace QuabeVex.CTF.Viewer
{
	public class CTFTraceData
	{
		private CTFTraceRecord _traceRecord;
		private string _name;
		private string _displayName;
		private string _value;

		/// <summary>
		/// The display label is fixed here from the name, so a name of "2" shows as "[2]".
		/// </summary>
		public CTFTraceData(CTFTraceRecord traceRecord, string name, string value)
		{
			_traceRecord = traceRecord;
			_value = value;
			_name = name;
			_displayName = String.Format("[{0}]", name);			
		}

		/// <summary>
		/// Setting Id replaces the name used for argument lookup and by the collection's string
		/// indexer, but not the bracketed label built in the constructor.
		/// </summary>
		public string Id
		{
			set
			{
				_name=value;
			}
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Recomputed on every read: it resolves the record's component annotation, then the event
		/// annotation, then the argument whose index matches this item's name, and appends that
		/// argument's description; if any step finds nothing, only the label such as "[0]" is
		/// returned.
		/// </summary>
		public string Name
		{
			get
			{
				if (_traceRecord == null)
				{
					return _displayName;
				}

				string name = _displayName;
				CTFComponentAnnotation component =
					_traceRecord.Parent.FindAnnotation(_traceRecord.InternalComponent);

				if (component != null)
				{
					CTFEventAnnotation eventAnn =
						component.GetEventByID(_traceRecord.InternalEvent);

					if (eventAnn != null)
					{
						CTFArgumentAnnotation arg = eventAnn.GetArgumentByIndex(_name);
						if (arg != null)
						{							
							name += " " + arg.GetDescription(_traceRecord);
						}
					}
				}

				return name;
			}
		}

		public string Value
		{
			get
			{
				return _value;
			}
		}
	}	
	
	public class CTFTraceDataCollection : CollectionBase, ICustomTypeDescriptor
	{
		public void Add(CTFTraceData data)
		{
			List.Add(data);
		}

		public void Remove(CTFTraceData data)			
		{
			List.Remove(data);
		}

		public	CTFTraceData this[int index]  
		{
			get  
			{
				return (CTFTraceData) List[index];			
			}
		}
		
		/// <summary>
		/// Linear search on Id that returns the first match, or null when nothing matches,
		/// including on an empty collection.
		/// </summary>
		public CTFTraceData this[String name]  
		{
			get  
			{
				foreach (CTFTraceData trace in this)
				{
					if (trace.Id == name) 
						return trace;
				}

				return null;
			}
		}		

		public int Count
		{
			get
			{
				return List.Count;
			}	
		}
		#region ICustomTypeDescriptor explicit interface definitions
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}

		/// <summary>
		/// Descriptors are rebuilt on each call and store positions, not items, so a descriptor
		/// built before an Add or Remove reads whichever item now sits at its index.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			// Create a new collection object PropertyDescriptorCollection
			PropertyDescriptorCollection pds = new
				PropertyDescriptorCollection(null);
			// Iterate the list of trace data items
			for (int i = 0; i < List.Count; i++)
			{
				// Create a PropertyDescriptor for the trace data item and add
				// to the property descriptor collection
				CTFTraceDataCollectionPropertyDescriptor pd = new
					CTFTraceDataCollectionPropertyDescriptor(this, i);
				pds.Add(pd);
			}
			// return the property descriptor collection
			return pds;
		}
		
		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}
		
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
				
		#endregion
	}

	public class CTFTraceDataCollectionConverter :
		ExpandableObjectConverter 
	{
		/// <summary>
		/// Returning an empty string keeps the grid row's value text blank, while the base
		/// ExpandableObjectConverter still lets the row expand into its items.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture,
			object value, Type destType) 
		{
			if (destType == typeof(System.String) &&
				value is CTFTraceDataCollection) 
			{
				return "";
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}

	/// <summary>
	/// Presents one collection entry as a read-only grid property named "#" plus its index, e.g.
	/// "#3" for the fourth item.
	/// </summary>
	public class CTFTraceDataCollectionPropertyDescriptor :
		PropertyDescriptor 
	{
		private CTFTraceDataCollection _collection=null;
		private int _index = -1;

		public CTFTraceDataCollectionPropertyDescriptor(CTFTraceDataCollection collection, int index) : 
			base("#" + index.ToString(), null)
		{
			_collection=collection;
			_index=index;
		}

		/// <summary>
		/// Read on every grid refresh, so the annotation-based label is looked up again each time.
		/// </summary>
		public override string DisplayName 
		{
			get 
			{
				return _collection[_index].Name;
			}
		}

		public override string Description 
		{
			get 
			{
				return "Trace data used as a parameter for this event";
			}
		}

		/// <summary>
		/// The component argument is not used; the value comes from the stored collection at the
		/// stored index.
		/// </summary>
		public override object GetValue(object component)
		{
			return _collection[_index].Value;
		}

		public override AttributeCollection Attributes 
		{
			get 
			{
				return new AttributeCollection((Attribute[])null);
			}
		}

		public override bool CanResetValue(object component)
		{
			return true;
		}

		public override Type ComponentType 
		{
			get 
			{
				return _collection.GetType();
			}
		}

		public override bool IsReadOnly 
		{
			get 
			{
				return true;
			}
		}

		public override string Name 
		{
			get 
			{
				return "#" + _index.ToString();
			}
		}

		public override Type PropertyType 
		{
			get 
			{
				return _collection[_index].GetType();
			}
		}

		public override void ResetValue(object component)
		{

		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		public override void SetValue(object component, Object value)
		{

		}
	}
}
