/*
 * Keeps named PropertyValue entries for a run unit, registered under a handle that
 * GetPropertyStore resolves back to the store. Set and Delete call each registered procedure
 * pointer with the name's bytes in the current code page, that length, the type, the value
 * reference and the value length. Any notifier returning 1 vetoes the change, and the method then
 * returns 1. Lock and UnLock wrap a mutex that callers must pair themselves.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
	internal class PropertyStore
	{
		private RunUnit		RunUnit;
		private uint 		_Handle;
		private IDictionaryMF	propertyTable;
		private List<ProcedurePointer> setCallbacks = new List<ProcedurePointer>();
		internal PropertyStore(RunUnit RunUnit, bool CaseSensitive)
		{
			this.RunUnit = RunUnit;
			// The handle allocated here is freed at most once, by Dispose.
			_Handle =  (uint)RunUnit.X4Handles.AllocateHandle(this);

			if (CaseSensitive)
				propertyTable = new HashtableMF();
			else
				propertyTable = new HashtableMF(StringComparer.Create(CultureInfo.CurrentCulture, true));

		}
		
		// Mutex controlling access to this object. Different from lock(.), which is only threadlevel
		private Mutex storedMutex = new Mutex(false);

		internal void Lock()
		{
			storedMutex.WaitOne();		
		}
		internal void UnLock()
		{
			storedMutex.ReleaseMutex();
		}

		#region Disposable Pattern
		private bool disposeDone;
		#endregion
	
		internal uint Handle
		{
			get
			{
				return _Handle;
			}
		}

		// Access methods
		internal int Delete(string name)
		{
			// Return codes are 2 for an unknown name, 1 for a notifier veto and 0 after removal.
			PropertyValue propertyValue = (PropertyValue)propertyTable[name];
			if (propertyValue == null)
				return 2;

			using(new SafeThreadLock(this)) {
				if (setCallbacks.Count > 0) 
				{
					// Multithread - one delete only at a time
					byte[] propData = RunUnit.CurrentCodePage.GetBytes(name);
					object[] args = new object[5];
					args[0] = new Reference(propData, 0);
					args[1] = (uint)propData.Length;
					args[2] = propertyValue.PropertyType;
					// Delete has no new value, so notifiers receive a null reference and a length
					// of zero.
					args[3] = null;
					args[4] = 0U;
	
					// Notifiers run in registration order, and the first veto skips the rest and
					// leaves the table unchanged.
					foreach (ProcedurePointer pointer in setCallbacks)
					{
						if (Convert.ToInt32(pointer.call(0, args))==1)
							return 1;
					}
				}
			}

			propertyTable.Remove(name);
			return 0;
		}

		internal int Set(string name, PropertyValue pvalue)
		{
			using(new SafeThreadLock(this)) {
				if (setCallbacks.Count > 0)
				{
					byte[] propData = RunUnit.CurrentCodePage.GetBytes(name);

					object[] args = new object[5];
					args[0] = new Reference(propData, 0);
					args[1] = (uint)propData.Length;
					args[2] = pvalue.PropertyType;
					args[3] = pvalue.Ref2PropertyValue;
					args[4] = pvalue.PropertyLength;

					foreach (ProcedurePointer pointer in setCallbacks)
					{
						if (Convert.ToInt32(pointer.call(0, args))==1)
							return 1;
					}
				}
				propertyTable.Add(name, pvalue);
			}
			return 0;
		}

		internal object Get(string name)
		{
			return propertyTable[name];
		}

		internal void RegisterNotifier(ProcedurePointer pointer)
		{
			using(new SafeThreadLock(this))
			{
				setCallbacks.Add(pointer);
			}
		}

		public void Dispose()
		{
			if (!disposeDone)
			{
				disposeDone = true;
				RunUnit.X4Handles.FreeHandle((int) _Handle);
			}
		}
	
		internal static PropertyStore GetPropertyStore(RunUnit runUnit, uint ptr2handle)
		{
			try
			{
				return (PropertyStore) runUnit.X4Handles.GetObject((int) ptr2handle, typeof(PropertyStore));
			} catch (COBOLRuntimeException)
			{
				// A COBOLRuntimeException from the handle lookup becomes a null result for the
				// caller.
				return null;
			}
		}
	}
}
