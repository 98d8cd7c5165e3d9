/*
 * Translates the text names sent by native checker callbacks into enum values and gathers them
 * into Tag objects for a syntax listener, and feeds text back to the native side. TagNameAttribute
 * puts an external name on enum fields. Tag builds lazily cached name-to-enum maps by reflection
 * and stores attribute values keyed by their int value. CCheckerConsumer resolves each callback's
 * handle to a listener and holds one pending tag that reaches the listener only when the next Push
 * or a Pop arrives, so attributes pushed in between attach to it. CheckerStream's Read copies each
 * string from a stream into unmanaged UTF-8 memory kept per stream.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// External name for an enum field. GetFieldName and SetupNames read only the first such
    /// attribute on a field and ignore inherited ones.
    /// </summary>
    public class TagNameAttribute : System.Attribute
    {
        private String _name;
		public TagNameAttribute(String name)
        {
            _name = name;
        }
        public String Name
        {
            get { return _name; }
        }
    }

    public class Tag
    {
        private CheckerTagName _name;
        private Dictionary<int, String> _dict;
		/// <summary>
		/// Name-to-tag map built by the first GetCheckerTagsMap call and shared by all Tag
		/// instances from then on; null means it has not been built yet.
		/// </summary>
		private static Dictionary<String, CheckerTagName> g_tagNames = null;
        private static Dictionary<String, CheckerAttributeName> g_attrNames = null;

        /// <summary>
        /// Returns the name from the field's first TagNameAttribute with trailing whitespace
        /// trimmed, so a name padded with spaces looks up the same as its unpadded form; returns
        /// null when the field has no such attribute.
        /// </summary>
        private static String GetFieldName(FieldInfo fieldInfo)
        {
            Object[] attribs = fieldInfo.GetCustomAttributes(typeof(TagNameAttribute), false);
			if (attribs.Length == 0) return null;
			return ((TagNameAttribute)attribs[0]).Name.TrimEnd();
			
        }
        
        /// <summary>
        /// Walks every CheckerTagName value, finds the field with the same name and keeps only
        /// fields that carry a TagNameAttribute. The indexer assignment lets a later field with the
        /// same external name overwrite an earlier one instead of throwing.
        /// </summary>
        private static IDictionary<String, CheckerTagName> GetCheckerTagsMap()
        {
		  if (g_tagNames == null)
		  {
			g_tagNames = new Dictionary<String, CheckerTagName>();
			IEnumerator values = Enum.GetValues(typeof(CheckerTagName)).GetEnumerator();
			// The do/while behind a first MoveNext acts as a plain while loop, so an empty enum
			// leaves the map empty.
			if (values.MoveNext())
			{
				do
				{
				  CheckerTagName value = (CheckerTagName)values.Current;
				  String name = GetFieldName(typeof(CheckerTagName).GetField(value.ToString()));
				  if (name != null)
				  {
						g_tagNames[name] = value;
				  }
				}
                while (values.MoveNext());
            }
        }
        return g_tagNames;
      }

        /// <summary>
        /// Same construction as GetCheckerTagsMap, over CheckerAttributeName values.
        /// </summary>
        private static IDictionary<String, CheckerAttributeName> GetCheckerAttributesMap()
        {
            if (g_attrNames == null)
            {
                g_attrNames = new Dictionary<String, CheckerAttributeName>();
                IEnumerator values = Enum.GetValues(typeof(CheckerAttributeName)).GetEnumerator();
                if (values.MoveNext())
                {
                    do
                    {
                        CheckerAttributeName value = (CheckerAttributeName)values.Current;
                        String name = GetFieldName(typeof(CheckerAttributeName).GetField(value.ToString()));
                        if (name != null)
                        {
                            g_attrNames[name] = value;
                        }
                    }
                    while (values.MoveNext());
                }
            }
            return g_attrNames;
        }

        public Tag(CheckerTagName name)
        {
            _name = name;
            _dict = new Dictionary<int, String>();
        }

        /// <summary>
        /// Returns the live dictionary itself, which lets PushIndex clear it in place when the Tag
        /// object is reused.
        /// </summary>
        public Dictionary<int, String> get_Attributes()
		{
			return _dict;
		}
		
		/// <summary>
		/// ATTR_UNKNOWN is dropped without logging. Dictionary.Add throws on a duplicate key, so a
		/// second value for the same attribute is logged and discarded, and the first value stays.
		/// </summary>
		public void AddAttribute(CheckerAttributeName name, String val)
        {
            if (CheckerAttributeName.ATTR_UNKNOWN != name)
            {
                try
                {
					_dict.Add((int)name, val);
                }
                catch (Exception e)
                {
                    Object[] className = { name, val };
                    QuabeVex.COBOL.Logger.LogFactory.GetDefaultLogger().LogError(e, "AddAttribute({0}, {1})", className);
                }
            }

        }

        /// <summary>
        /// Returns null when the attribute is absent.
        /// </summary>
        public String GetAttributeValue(CheckerAttributeName name)
        {
            String val = null;
            if (_dict != null)
            {
                _dict.TryGetValue((int)name, out val);
            }
            return val;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(CheckerAttributeName name)
        {
            return _dict.ContainsKey((int)name);
        }

        /// <summary>
        /// The bool is marshalled as one byte. TryGetValue sets pValue to null when the attribute
        /// is absent, overwriting whatever the caller passed in.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TryGetAttribute(CheckerAttributeName name, ref String pValue)
        {
            return _dict.TryGetValue((int)name, out pValue);
        }

        /// <summary>
        /// Returns -1 when the attribute is missing or does not fit Int64 (for example
        /// "99999999999999999999"), and 0 for text that is not a number, such as "" or "abc". A
        /// value that fits Int64 but not int is narrowed by the cast; in the default unchecked
        /// context that keeps the low 32 bits, so "4294967297" gives 1.
        /// </summary>
        public int GetIntegerAttribute(CheckerAttributeName name)
        {
            try
            {
                String str = GetAttributeValue(name);
                if (str == null)
                    return -1;
                return (int)Int64.Parse(str);
            }
            catch (OverflowException)
            {
                /* value is out of range */
                return -1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
		
		/// <summary>
		/// Returns TAG_UNKNOWN for a name that has no entry. A null name makes
		/// Dictionary.TryGetValue throw ArgumentNullException.
		/// </summary>
		public static CheckerTagName GetTagByName(String name)
		{
			IDictionary<String, CheckerTagName> m = GetCheckerTagsMap();
			CheckerTagName value = CheckerTagName.TAG_UNKNOWN;
			return m.TryGetValue(name, out value) ? value : CheckerTagName.TAG_UNKNOWN;
			
		}
			
          public static CheckerAttributeName GetAttrByName(String name)
        {
			IDictionary<String, CheckerAttributeName> m = GetCheckerAttributesMap();
			CheckerAttributeName value = CheckerAttributeName.ATTR_UNKNOWN;
			return m.TryGetValue(name, out value) ? value : CheckerAttributeName.ATTR_UNKNOWN;
        }

        /// <summary>
        /// Reports the external name from the attribute on _name's enum field, or
        /// "UNKNOWN_TAG_NAME" when that field has no TagNameAttribute.
        /// </summary>
        public String TagToString()
        {
            String name = GetFieldName(typeof(CheckerTagName).GetField(_name.ToString()));
            if (name != null) return name;
            return "UNKNOWN_TAG_NAME";
        }

        /// <summary>
        /// Uses no instance state. It maps an attribute enum value back to its external name, with
        /// "UNKNOWN_ATTRIBUTE_NAME" as the fallback.
        /// </summary>
        public String AttrToString(CheckerAttributeName attrname)
        {
            String name = GetFieldName(typeof(CheckerAttributeName).GetField(attrname.ToString()));
            if (name != null) return name;
            return "UNKNOWN_ATTRIBUTE_NAME";
        }

        /// <summary>
        /// Settable so that PushIndex can rename the single reused pending tag.
        /// </summary>
        public CheckerTagName Name
        {
            get
            { return _name; }
            set
            { _name = value; }
         }

    }

    /// <summary>
    /// Pairs an external name with the enum field's raw numeric value. FindIndex returns that
    /// number, not the row's position in the list.
    /// </summary>
    class NameRow
    {
        public NameRow(String name, int index)
        {
            _name = name;
            _index = index;
        }
        public String GetName() { return _name; }
        public int GetIndex() { return _index; }

        private String _name;
        private int _index;
    }


    public partial class CCheckerConsumer : IDisposable
    {
        unsafe ICheckerConsumer* m_icConsumer = null;
        /// <summary>
        /// Pending tag. PushIndex renames it and clears its attributes, PushAttrIndex adds
        /// attributes to it, and it reaches the listener on the next Push or Pop.
        /// </summary>
        Tag m_nextTag;
        ISyntaxListener m_listener = null;
        /// <summary>
        /// True while m_nextTag holds a tag that the listener has not yet received.
        /// </summary>
        bool tag_used = false;

        /// <summary>
        /// Filled by SetupNames: collectionIndex 0 adds to _tags, any other value adds to _attribs.
        /// FindIndex searches both lists.
        /// </summary>
        List<NameRow> _tags;
        List<NameRow> _attribs;

        static QuabeVex.COBOL.Logger.ILogger g_logger = null;

        /// <summary>
        /// Both dictionaries are keyed by the native handle cast to ulong. RemoveListener frees the
        /// unmanaged block stored in _umConsumers for that handle.
        /// </summary>
        Dictionary<ulong, ISyntaxListener> _listeners = null;
        Dictionary<ulong, IntPtr> _umConsumers = null;
        int _nextHandle = 0;


        public CCheckerConsumer()
        {
            _tags = new List<NameRow>();
            _attribs = new List<NameRow>();
        }


        unsafe ICheckerConsumer* _vtable;


        PushDelegate m_dPush = null;
        PopDelegate m_dPop = null;
        OpenFileDelegate m_dOpen = null;
        PushAttrDelegate m_dAddAttr = null;
        CloseCDelegate m_dClose = null;

        /// <summary>
        /// The GCHandles keep the callback delegates reachable until FreeAll releases them.
        /// </summary>
        System.Runtime.InteropServices.GCHandle m_gchPush;
        System.Runtime.InteropServices.GCHandle m_gchPop;
        System.Runtime.InteropServices.GCHandle m_gchOpen;
        System.Runtime.InteropServices.GCHandle m_gchAddAttr;
        System.Runtime.InteropServices.GCHandle m_gchClose;


        /// <summary>
        /// Explicit disposal and finalization both end in FreeAll, through pa and pb respectively.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                pa();
            }
            else
            {
                pb();
            }
        }

 

        /// <summary>
        /// Each IsAllocated check makes a repeated call skip handles that are already freed. Free
        /// on a GCHandle field clears it, so IsAllocated is false afterwards.
        /// </summary>
        void FreeAll()
        {
            _tags.Clear();
            _attribs.Clear();

            if (m_gchPush.IsAllocated)
                m_gchPush.Free();

            if (m_gchPop.IsAllocated)
                m_gchPop.Free();

            if (m_gchOpen.IsAllocated)
                m_gchOpen.Free();

            if (m_gchAddAttr.IsAllocated)
                m_gchAddAttr.Free();

            if (m_gchClose.IsAllocated)
                m_gchClose.Free();

            m_dPush = null;
            m_dPop = null;
            m_dOpen = null;
            m_dAddAttr = null;
            m_dClose = null;
        }

        void pa()
        {
            FreeAll();
        }

        void pb()
        {
            FreeAll();
        }


        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The tag name arrives as an ANSI string. A name missing from _tags gives -1, which is
        /// mapped to 0, so an unknown tag still starts a new pending tag with enum value 0.
        /// </summary>
        unsafe public uint Push(void* handle, sbyte* tagname)
        {
            String name = Marshal.PtrToStringAnsi((IntPtr)tagname);
            int index = FindIndex(name, _tags);

            index = (0 <= index ? index : 0);

            return PushIndex(handle, (uint)index);
        }

        /// <summary>
        /// Delivers the pending tag before PopTag, so a tag without children is seen as a push
        /// followed by its pop. The tagname argument is not used. When the handle is unknown,
        /// nothing is delivered and tag_used stays set. Listener exceptions are logged and passed
        /// to the checker, and 0 is returned either way.
        /// </summary>
        unsafe public uint Pop(void* handle, sbyte* tagname)
        {
            ISyntaxListener listener = GetListener(handle);

            if (null != listener)
            {
                try
                {
                    if (tag_used)
                    {
                        listener.PushTag(m_nextTag);
                        tag_used = false;
                    }

                    listener.PopTag();
                }
                catch (Exception e)
                {
                    HandleException(e, "CheckerConsumer::Pop()");
                }
            }
            return 0;
        }

        /// <summary>
        /// An attribute name missing from _attribs returns success and its value is dropped.
        /// </summary>
        unsafe public uint PushAttr(void* handle, sbyte* attrname, sbyte* val, uint len)
        {

            String name = Marshal.PtrToStringAnsi((IntPtr)attrname);
            int index = FindIndex(name, _attribs);

            if (0 > index)
                return COMPC_SUCCESS;

            return PushAttrIndex(handle, (uint)index, val, len);


        }

        /// <summary>
        /// Unlike the ANSI names in Push and PushAttr, the file name is decoded as UTF-8. The debug
        /// line is written before the handle is checked, so it also appears for an unknown handle.
        /// </summary>
        unsafe public uint OpenFile(void* handle, sbyte* name)
        {
            Exception exception_to_log = null;

            string filename = MarshalUtilities.PtrToStringUTF8((IntPtr)name);

            object[] p = { filename };
            g_logger.LogDebug("Start of syntax events for {0}", p);

            ISyntaxListener listener = GetListener(handle);
            if (null != listener)
            {
                try
                {
                    listener.StartFile(filename);
                }
                catch (Exception e)
                {
                    exception_to_log = e;
                    HandleException(exception_to_log, "CCheckerConsumer::OpenFile()");
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 even when the handle is unknown or CloseFile throws.
        /// </summary>
        unsafe public uint Close(void* handle)
        {
            Exception exception_to_log = null;

            ISyntaxListener listener = GetListener(handle);
            if (null != listener)
            {

                g_logger.LogDebug("End of syntax events");

                try
                {
                    listener.CloseFile();
                }
                catch (Exception e)
                {
                    exception_to_log = e;
                    HandleException(exception_to_log, "CCheckerConsumer::CloseFile()");
                }

            }
            return 0;
        }

        unsafe public ICheckerConsumer* GetVTable()
        {
            return m_icConsumer;
        }

        /// <summary>
        /// The Debug.Assert calls only fire in debug builds; in release a null dictionary is
        /// skipped. The unmanaged block for the handle is freed before its entry is removed, so no
        /// other copy of that pointer may be used afterwards.
        /// </summary>
        unsafe public void RemoveListener(void* handle)
        {
            System.Diagnostics.Debug.Assert(null != _listeners);
            System.Diagnostics.Debug.Assert(null != _umConsumers);

            if (null != _listeners)
            {
                if (_listeners.ContainsKey((ulong)handle))
                {
                    _listeners.Remove((ulong)handle);
                }
            }

            if (null != _umConsumers)
            {
                if (_umConsumers.ContainsKey((ulong)handle))
                {
                    Marshal.FreeHGlobal(_umConsumers[(ulong)handle]);
                    _umConsumers.Remove((ulong)handle);
                }
            }
        }

        public int ListenersCount()
        {
            return (null != _listeners ? _listeners.Count : 0);
        }

        /// <summary>
        /// Logs and returns null for a handle that has no listener; every caller checks for null
        /// before using the result.
        /// </summary>
        unsafe ISyntaxListener GetListener(void* handle)
        {
            ISyntaxListener listener = null;
            if (!_listeners.TryGetValue((ulong)handle, out listener))
            {
                g_logger.LogError("Checker passed back non-existent handle");
            }
            return listener;
        }

        /// <summary>
        /// Logs the exception, then hands it to the checker that CheckerFactory returns.
        /// </summary>
        void HandleException(Exception e, String msg)
        {
            g_logger.LogError(e, msg);

            CheckerFactory.GetChecker().HandleException(e);
        }


        /// <summary>
        /// For enum types, GetRawConstantValue returns each member's constant, which is cast to
        /// int. A field without a TagNameAttribute is skipped.
        /// </summary>
        void SetupNames(System.Type type, int collectionIndex)
        {
            FieldInfo[] FInfos = type.GetFields();
            for (var i = 0; i < FInfos.Length; ++i)
            {
                FieldInfo FInfo = FInfos[i];
                var attribs = FInfo.GetCustomAttributes(typeof(TagNameAttribute), false);
                if (attribs.Length > 0)
                {
                    Object attrtype = attribs[0];
                    int value = (int)FInfo.GetRawConstantValue();
                    NameRow name = new NameRow(((TagNameAttribute)attrtype).Name, value);
                    if (0 == collectionIndex)
                        _tags.Add(name);
                    else
                        _attribs.Add(name);
                }

            }

        }

        /// <summary>
        /// Linear, case-sensitive ordinal search in which the first matching row wins. Returns the
        /// row's stored enum value, or -1 when no row matches.
        /// </summary>
        int FindIndex(String name, List<NameRow> list)
        {
            int index = -1;
            int nameLen = name.Length;

            for (var i = 0; i < list.Count; ++i)
            {
                NameRow entry = list[i];

                if (0 == string.CompareOrdinal(entry.GetName(), name))
                {
                    index = entry.GetIndex();
                    break;
                }
            }

            return index;
        }


        /// <summary>
        /// Before overwriting, delivers any pending tag, then reuses m_nextTag with the new name
        /// and cleared attributes. For example, Push A, PushAttr x, Push B hands A with x to the
        /// listener and leaves B pending. The listener receives the same Tag object each time, so a
        /// reference it keeps changes on the next push. A pending tag is dropped when the handle
        /// has no listener.
        /// </summary>
        unsafe uint PushIndex(void* handle, uint tagnumber)
        {
            ISyntaxListener listener = null;
            try
            {
                if (tag_used)
                {
                    listener = GetListener(handle);
                    if (null != listener)
                    {
                        listener.PushTag(m_nextTag);
                    }
                }

                CheckerTagName tagname = (CheckerTagName)tagnumber;
                m_nextTag.Name = (CheckerTagName)tagnumber;
                m_nextTag.get_Attributes().Clear();
                tag_used = true;
                return COMPC_SUCCESS;
            }
            catch (Exception e)
            {
                g_logger.LogError(e.Message);
            }

            return COMPC_SUCCESS;

        }

        /// <summary>
        /// The value is decoded as UTF-8 from exactly len bytes. It is stored only while a tag is
        /// pending; otherwise it is discarded. Errors are logged and success is returned.
        /// </summary>
        unsafe uint PushAttrIndex(void* handle, uint attrnumber, sbyte* val, uint len)
        {

            String vstr = null;

            try
            {
                CheckerAttributeName attrname = (CheckerAttributeName)attrnumber;
                vstr = MarshalUtilities.PtrToStringUTF8((IntPtr)val, (int)len);
                if (tag_used)
                {
                    m_nextTag.AddAttribute((CheckerAttributeName)attrnumber, vstr);
                }
            }
            catch (Exception e)
            {
                g_logger.LogError(e, "Exception in listener");
            }

            return COMPC_SUCCESS;
        }

        const uint COMPC_SUCCESS = 0;
        const uint COMPC_ERROR = 1;
    }

    public partial class CheckerStream : IDisposable
    {
        /// <summary>
        /// Shared by all instances and created by the first constructor call.
        /// </summary>
        static QuabeVex.COBOL.Logger.ILogger g_logger = null;
        /// <summary>
        /// One unmanaged buffer per stream. Each Read frees the stream's previous buffer, so a
        /// pointer returned by Read stays valid only until the next Read on the same stream.
        /// </summary>
        Dictionary<ICheckerStream, IntPtr> _buffers = null;
        /// <summary>
        /// Streams keyed by the native handle cast to ulong.
        /// </summary>
        Dictionary<ulong, ICheckerStream> _streams = null;



        unsafe ICheckerStreamVtbl* _vtable;


        ReadDelegate _readDelegate = null;
        GetNameDelegate _getNameDelegate = null;
        CloseDelegate _closeDelegate = null;

        System.Runtime.InteropServices.GCHandle _gchRead;
        System.Runtime.InteropServices.GCHandle _gchGetName;
        System.Runtime.InteropServices.GCHandle _gchClose;



        /// <summary>
        /// Logs and returns null for a handle with no stream. Read turns that null into
        /// COMPC_ERROR.
        /// </summary>
        unsafe ICheckerStream GetStream(void* handle)
        {
            ICheckerStream istream = null;
            if (!_streams.TryGetValue((ulong)handle, out istream))
            {
                g_logger.LogError("Checker passed back non-existent handle");
            }
            return istream;
        }

        /// <summary>
        /// Frees the stream's previous buffer, then copies the string as UTF-8 with no terminating
        /// zero, so the native side has to rely on *count. For example, "AB€" gives 5 bytes: one
        /// each for A and B, and three for €.
        /// </summary>
        unsafe IntPtr GetBuffer(ICheckerStream stream, String next, int* count)
        {
            IntPtr buffer = new IntPtr();
            if (null == _buffers)
            {
                _buffers = new Dictionary<ICheckerStream, IntPtr>();
            }

            if (_buffers.ContainsKey(stream))
            {
                buffer = _buffers[stream];
                Marshal.FreeHGlobal(buffer);
                _buffers.Remove(stream);
            }

            UTF8Encoding enc = new UTF8Encoding();
            *count = enc.GetByteCount(next);
            byte[] data = enc.GetBytes(next);

            buffer = Marshal.AllocHGlobal(*count);
            Marshal.Copy(data, 0, buffer, *count);

            _buffers.Add(stream, buffer);
            return buffer;
        }

        public unsafe CheckerStream()
        {
            _buffers = null;
            _streams = null;
            _vtable = null;
            if (g_logger == null)
            {
                g_logger = QuabeVex.COBOL.Logger.LogFactory.GetLogger("MF.IDE.CHECKER.STREAM");
            }
        }

        void pd()
        {
        }

        /// <summary>
        /// There are three outcomes. Success sets *text and *count, a null from ReadNext gives
        /// COMPC_FILE_END with *count 0, and an unknown handle or any exception gives COMPC_ERROR.
        /// </summary>
        unsafe public uint Read(void* handle, sbyte** text, int* count)
        {
            uint retval = COMPC_SUCCESS;
            ICheckerStream stream = null;
            String next = null;
            retval = COMPC_SUCCESS;

            try
            {
                stream = GetStream(handle);
                if (null != stream)
                {
                    next = stream.ReadNext();
                    if (null != next)
                    {
                        IntPtr ptr = GetBuffer(stream, next, count);
                        *text = (sbyte*)ptr.ToPointer();
                    }
                    else
                    {
                        *count = 0;
                        retval = COMPC_FILE_END;
                    }
                }
                else
                {
                    // Only the local parameter is assigned, so the caller's *text keeps its
                    // previous value.
                    text = (sbyte**)0;//deliberately
                    *count = 0;
                    retval = COMPC_ERROR;
                }
            }
            catch (Exception e)
            {
                g_logger.LogError(e, "CheckerStream::Read()");
                retval = COMPC_ERROR;
            }

            return retval;
        }


        /// <summary>
        /// Reports success without writing to name or count.
        /// </summary>
        unsafe public uint GetName(void* handle, sbyte* name, int* count)
        {

            return COMPC_SUCCESS;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                pd();
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        const uint COMPC_SUCCESS = 0;
        const uint COMPC_FILE_END = 16;

        const uint COMPC_ERROR = 1;
    }

}
