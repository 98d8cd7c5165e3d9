/*
 * Exposes handle-based property stores to COBOL callers. CBL_PROPERTY_STORE_CREATE builds a store
 * and returns its handle. The other entry points resolve that handle, take the store's lock for
 * the duration of the operation and release it in a finally block, mapping a COBOLHandleException
 * to status 6. CBL_PROPERTY_STORE_LOCK and CBL_PROPERTY_STORE_UNLOCK let a caller hold the lock
 * across several calls. SET and GET store and read named byte values, the two NOTIFY entry points
 * register a procedure pointer with the store, and CLOSE disposes the store.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime {
	[CLSCompliant(false)]
    [Callable]
	public class PropertyStoreAPI {
        /// <summary>
        /// Flag bits accepted by CREATE; the code tests only bit 0 and rejects any value of 2 or
        /// more.
        /// </summary>
        [Flags]
        internal enum CreateFlags : int {
            CaseSensitive = 0x01,
            InvalidParameter = 0x02
        }

        /// <summary>
        /// Flag bits for SET: bit 0 selects ReferenceMemory, and values of 2 or more are rejected.
        /// </summary>
        [Flags]
        internal enum SetFlags : int {
            ReferenceMemory = 0x01,
            InvalidParameter = 0x02
        }

        /// <summary>
        /// Status codes returned by the entry points in this class.
        /// </summary>
        internal enum PropertyStoreStatus : int {
            Success = 0,
            OutOfMemory = 1,
            NamePropertyNotFound = 2,
            PropertyChangeBlocked = 3,
            BufferTooSmall = 4,
            InvalidFlag = 5,
            InvalidHandle = 6
        }

        /// <summary>
        /// Bit 0 of Flags makes the store case sensitive; any other bit returns 5 before a store is
        /// created. The new store's handle is written as a 4-byte binary value at offset 0 of
        /// Handle.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_STORE_CREATE(Reference Handle, UInt32 Flags) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            PropertyStore propertyStore = null;

            if (Flags >= 2) {
                return (Int32)PropertyStoreStatus.InvalidFlag;
            }

            if ((Flags & 0x01) != 0) {
                propertyStore = new PropertyStore(rUnit, true);
            } else {
                propertyStore = new PropertyStore(rUnit, false);
            }

            Handle.Put4Comp5(0, propertyStore.Handle);

            return (Int32)PropertyStoreStatus.Success;
        }

        /// <summary>
        /// Looks the store up through PropertyStore.GetPropertyStore rather than the generic handle
        /// lookup, and takes the lock before Dispose; the finally block unlocks the store after
        /// disposal, on the success path too.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_STORE_CLOSE(IntPtr handle, UInt32 Flags) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            PropertyStore propertyStore = null;
            try {
                propertyStore = PropertyStore.GetPropertyStore(rUnit, (UInt32)(handle.ToInt32()));
                propertyStore.Lock();
                propertyStore.Dispose();
                return (Int32)PropertyStoreStatus.Success;
            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.UnLock();
                }
            }
        }

        /// <summary>
        /// The lock is taken in the finally block only when the lookup succeeded, and it stays held
        /// after the method returns until CBL_PROPERTY_STORE_UNLOCK releases it. A bad handle
        /// returns 6 without locking.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_STORE_LOCK(IntPtr Handle) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            PropertyStore propertyStore = null;
            try {
                propertyStore = (PropertyStore)rUnit.X4Handles.GetObject(Handle.ToInt32());
            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.Lock();
                }
            }

            return (Int32)PropertyStoreStatus.Success;
        }

        /// <summary>
        /// Releases the lock taken by CBL_PROPERTY_STORE_LOCK; a bad handle returns 6.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_STORE_UNLOCK(IntPtr Handle) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            PropertyStore propertyStore = null;
            try {
                propertyStore = (PropertyStore)rUnit.X4Handles.GetObject(Handle.ToInt32());
            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.UnLock();
                }
            }
            return (Int32)PropertyStoreStatus.Success;
        }

        /// <summary>
        /// Flags of 2 or more return 5 before the handle is looked up. The name is read through
        /// Filename, and a PropertyLength of 0 deletes the named property instead of storing a
        /// value; that early return still runs the unlock in finally. Bit 0 (ReferenceMemory) is
        /// passed inverted as the fourth PropertyValue argument, and a nonzero result from Set
        /// returns 3.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_SET(IntPtr Ptr4Handle,
                                             UInt32 Flags,
                                             UInt32 PropType,
                                             Reference Name,
                                             Reference PropertyValue,
                                             UInt32 PropertyLength) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();

            PropertyTypes type = (PropertyTypes)(Int32)PropType;

            if (Flags >= 2) {
                return (Int32)PropertyStoreStatus.InvalidFlag;
            }
            PropertyStore propertyStore = null;
            try {
                propertyStore = (PropertyStore)rUnit.X4Handles.GetObject(Ptr4Handle.ToInt32());

                propertyStore.Lock();
                String name = new Filename(Name, rUnit).Name;
                PropertyValue propValue = null;
                if (PropertyLength == 0) {
                    propertyStore.Delete(name);
                    return (Int32)PropertyStoreStatus.Success;
                }

                if ((Flags & 0x01) != 0) {

                    propValue = new PropertyValue(rUnit, PropertyValue, PropertyLength, false, (UInt32)(Int32)type);
                } else {
                    propValue = new PropertyValue(rUnit, PropertyValue, PropertyLength, true, (UInt32)(Int32)type);
                }
                if (propertyStore.Set(name, propValue) != 0) {
                    return (Int32)PropertyStoreStatus.PropertyChangeBlocked;
                }
            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.UnLock();
                }
            }
            return (Int32)PropertyStoreStatus.Success;
        }

        /// <summary>
        /// PropertyLength is in-out. Passing 0 is a size query: the stored length is returned in it
        /// and nothing is copied. Otherwise the buffer must be at least the stored length; the
        /// value is then copied, and PropertyLength keeps the caller's size. Example: for a 10-byte
        /// value, 0 returns 10, 8 returns status 4, and 12 copies 10 bytes and leaves
        /// PropertyLength at 12.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_GET(IntPtr Ptr4Handle,
                                             UInt32 Flags,
                                             Reference Name,
                                             Reference PropertyValue,
                                             ref UInt32 PropertyLength) {

            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            if (Flags >= 2) {
                return (Int32)PropertyStoreStatus.InvalidFlag;
            }
            PropertyStore propertyStore = null;
            try {
                propertyStore = (PropertyStore)rUnit.X4Handles.GetObject(Ptr4Handle.ToInt32());

                propertyStore.Lock();
                String name = new Filename(Name, rUnit).Name;
                PropertyValue propValue = (PropertyValue)propertyStore.Get(name);
                if (propValue == null) {
                    return (Int32)PropertyStoreStatus.NamePropertyNotFound;
                }
                if (PropertyLength == 0) {
                    PropertyLength = propValue.PropertyLength;
                    return (Int32)PropertyStoreStatus.Success;
                }

                if (PropertyLength >= propValue.PropertyLength) {
                    byte[] data = propValue.Ref2PropertyValue.GetBytes((int)propValue.PropertyLength);
                    PropertyValue.PutBytes(data, (int)propValue.PropertyLength);
                } else {
                    return (Int32)PropertyStoreStatus.BufferTooSmall;
                }
            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.UnLock();
                }
            }
            return (Int32)PropertyStoreStatus.Success;
        }

        /// <summary>
        /// Resolves the notifier by the name read through Filename, then registers it through
        /// CblPropNotify.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_NOTIFY(IntPtr Ptr4Handle,
                                                UInt32 Flags,
                                                Reference Notifier) {
            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            ProcedurePointer notifyPtr = ProcedurePointer.GetProcedurePointer(rUnit, new Filename(Notifier, rUnit).Name);
            return CblPropNotify(rUnit, Ptr4Handle, Flags, notifyPtr);
        }

        /// <summary>
        /// Takes the notifier as a handle to a ProcedurePointer in the run unit's handle table.
        /// </summary>
        [Callable]
        static public Int32 CBL_PROPERTY_NOTIFY_P(IntPtr Ptr4Handle,
                                                  UInt32 Flags,
                                                  Int32 NotifyProcPointer) {
            RunUnit rUnit = RunUnit.GetCurrentRunUnit();
            return CblPropNotify(rUnit, Ptr4Handle, Flags, (ProcedurePointer)rUnit.X4Handles.GetObject(NotifyProcPointer));
        }

        /// <summary>
        /// Shared by both notify entry points: looks up the store, registers the notifier while
        /// holding the store's lock, and maps a bad store handle to 6.
        /// </summary>
        static private Int32 CblPropNotify(RunUnit runUnit, IntPtr Ptr4Handle, UInt32 Flags, ProcedurePointer NotifyProcPointer) {

            PropertyStore propertyStore = null;
            try {
                propertyStore = (PropertyStore)runUnit.X4Handles.GetObject(Ptr4Handle.ToInt32());

                propertyStore.Lock();
                propertyStore.RegisterNotifier(NotifyProcPointer);

            } catch (COBOLHandleException) {
                return (Int32)PropertyStoreStatus.InvalidHandle;
            } finally {
                if (propertyStore != null) {
                    propertyStore.UnLock();
                }
            }
            return (Int32)PropertyStoreStatus.Success;
        }
    }
}
