/*
 * Gives COBOL programs an API to parse a JSON message into a node tree, walk that tree and move
 * leaf values into COBOL fields. JSReadBegin decodes the message as UTF-8 and parses it with
 * JSonReader, using options mapped from the static mode jsFlags, then wraps the tree and the parse
 * error in a JSHandle. The int-based overloads register that handle with the run unit's X4Handles
 * and refer to nodes by NodeID; each non-null node they return is stored in the handle's nodes
 * dictionary, so a later call can look it up by that ID. Navigation calls record their outcome in
 * handle.Error, and JSReadEnd or JSClose releases the handle. JSSetCblValue unpacks a COBOL field
 * descriptor, checks the JSON text if the mode asks for it, and hands the conversion to
 * ExternalField.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeVex.IMRT.JSON
{
    using QuabeVex.COBOL.DataTypes;
    using QuabeVex.COBOL.DataTypes.Util;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Runtime.Common;

    [CLSCompliant(false)]
    [Callable]
    public class MFJson
    {
        internal static byte[] EBCDIC_DOLLAR = new byte[] { 0x5B };  // just a dollar sign in EBCDIC!

        /// <summary>
        /// Process-wide mode shared by every handle; it starts at 0 and changes only through MFJSON
        /// or JSSetMode, and JSReadBegin and jsValidate read it.
        /// </summary>
        private static uint jsFlags = 0;
        /// <summary>
        /// State bits used by jsValidate while it scans a number: decimal point seen, inside the
        /// exponent, past trailing blanks, mantissa sign seen and exponent sign seen; JSSetCblValue
        /// also uses FG_SIGNM and FG_SIGNE as the descriptor offsets 16 and 32.
        /// </summary>
        internal const int FG_DOT = 1;
        internal const int FG_EXPONENT = 2;
        internal const int FG_ATEND = 8;
        internal const int FG_SIGNM = 16;
        internal const int FG_SIGNE = 32;

        /// <summary>
        /// A jsonType value packs total digits into bits 24-31 and fractional digits into bits
        /// 16-23; for example 0x05020181 gives type 0x181 (385, JSON_NUMBER), 5 total digits and 2
        /// fractional digits.
        /// </summary>
        internal const uint ETYPE_TOTDIGS = 0xFF_000_000;
        internal const uint ETYPE_FRACDIGS = 0x00_FF0_000;

        /// <summary>
        /// Keeps the low 9 bits, which is enough for the EFT codes 384-388.
        /// </summary>
        internal const uint ETYPE_MASK = 0x1FF;

        /// <summary>
        /// Does work only when flags differ from the stored mode, and always returns OK.
        /// CHECK_VALID_ALL is widened to include CHECK_VALID before it is stored. Because the
        /// comparison uses the flags as passed, a repeated call with 0x400 alone is compared with
        /// the stored 0x500, so SetBehavior runs again each time. In EBCDIC mode SetBehavior gets
        /// the EBCDIC dollar byte and the bytes 0x4B and 0x6B; otherwise these are passed as null
        /// and zero.
        /// </summary>
        [Callable]
        public static int MFJSON(uint flags)
        {
            if (flags != jsFlags)
            {
                if ((flags & FG.CHECK_VALID_ALL) != 0)
                    flags = flags | FG.CHECK_VALID;

                if (((FG.EBCDIC & flags) == FG.EBCDIC))
                    COBOLDesc.SetBehavior((int)flags, 0, EBCDIC_DOLLAR, 0x4B, 0x6B);
                else
                    COBOLDesc.SetBehavior((int)flags, 0, null, 0, 0);
                jsFlags = flags;
            }
            return JS_ERR.OK;
        }

        /// <summary>
        /// Holds no state to release and always returns OK.
        /// </summary>
        public static int JSTerm()
        {
            return JS_ERR.OK;
        }

        /// <summary>
        /// Identical to MFJSON: the same widening of CHECK_VALID_ALL, the same SetBehavior call,
        /// and the mode is stored only when it changes.
        /// </summary>
        [Callable]
        public static int JSSetMode(uint flags)
        {
            if (flags != jsFlags)
            {
                if ((flags & FG.CHECK_VALID_ALL) != 0)
                    flags = flags | FG.CHECK_VALID;
                if (((FG.EBCDIC & flags) == FG.EBCDIC))
                    COBOLDesc.SetBehavior((int)flags, 0, EBCDIC_DOLLAR, 0x4B, 0x6B);
                else
                    COBOLDesc.SetBehavior((int)flags, 0, null, 0, 0);
                jsFlags = flags;
            }
            return JS_ERR.OK;
        }


        /// <summary>
        /// Returns the stored mode, which includes the CHECK_VALID bit that CHECK_VALID_ALL added.
        /// </summary>
        [Callable]
        public static uint JSGetMode()
        {
            return jsFlags;
        }

        /// <summary>
        /// Also returns the root through node; the root is null when the reader produced no tree.
        /// </summary>
        public static JSHandle JSReadBegin(Reference message, uint messageLen, ref JSNode node)
        {
            JSHandle handle = JSReadBegin(message, messageLen);

            node = handle.tree;

            return handle;
        }


        /// <summary>
        /// Decodes exactly messageLen bytes from message.Index as UTF-8 whatever the mode; EBCDIC
        /// handling is left to the reader through CHARSET_EBCDIC. The three FG bits are mapped one
        /// at a time because their positions differ from FG_JSRD: 0x1 becomes 0x20, 0x10000 becomes
        /// 0x1 and 0x100 becomes 0x10. A parse failure throws nothing; it is kept in errorInfo for
        /// JSGetErrorLocation.
        /// </summary>
        public static JSHandle JSReadBegin(Reference message, uint messageLen)
        {
            JSHandle handle = new JSHandle();
            JSError error = new JSError();

            String jString = Encoding.UTF8.GetString(message.Bytes, message.Index, (int)messageLen);
            uint options = 0;

            if ((jsFlags & FG.EBCDIC) == FG.EBCDIC)
                options |= FG_JSRD.CHARSET_EBCDIC;
            if ((jsFlags & FG.WARN_ON_ERROR) == FG.WARN_ON_ERROR)
                options |= FG_JSRD.WARN_ON_ERROR;
            if ((jsFlags & FG.CHECK_VALID) == FG.CHECK_VALID)
                options |= FG_JSRD.IBM_VALIDATION;

            JSonReader reader = new JSonReader(jString, options);

            handle.tree = reader.ReadJson(out error.error, out error.line, out error.column, out error.offset);

            if (handle.tree != null)
            {
                handle.tree.Read = true;
            }

            handle.errorInfo = error;
            return handle;
        }

        /// <summary>
        /// Creates the nodes dictionary, registers the root under its NodeID, writes that ID into
        /// value as a pointer, and returns the new X4Handles number. If the parse gave no tree,
        /// value gets JNull's ID and the dictionary stays empty, but a handle is still allocated so
        /// that the caller can ask where the error is.
        /// </summary>
        [Callable]
        public static int JSReadBegin(Reference message, uint messageLen, Reference value)
        {
            JSNode node = JSNode.JNull;

            JSHandle handle = JSReadBegin(message, messageLen);
            handle.nodes = new Dictionary<int, JSNode>();
            if (handle.tree != null)
            {
                node = handle.tree;
                handle.nodes.Add(node.NodeID, node);
            }

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            value.PutHandleAsPointer(node.NodeID, ru);

            int result = ru.X4Handles.AllocateHandle(handle);

            return result;
        }

        /// <summary>
        /// Handle 0 gives INVALID_HANDLE. Otherwise the run-unit slot is freed, then the dictionary
        /// and root are cleared, so every node ID the caller still holds stops resolving.
        /// </summary>
        [Callable]
        public static int JSClose(int handle, int value)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                JSHandle h = (JSHandle)ru.X4Handles.GetObject(handle);
                ru.X4Handles.FreeHandle(handle);
                h.nodes.Clear();
                h.tree = null;
                h = null;
            }

            return rc;
        }

        /// <summary>
        /// Detaches the tree from the handle and reports OK.
        /// </summary>
        public static int JSClose(JSHandle handle, Object value)
        {
            handle.tree = null;
            handle = null;

            return JS_ERR.OK;
        }

        /// <summary>
        /// Same release steps as the int JSClose: handle 0 gives INVALID_HANDLE, otherwise the slot
        /// is freed and the dictionary and root are cleared.
        /// </summary>
        [Callable]
        public static int JSReadEnd(int handle)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                JSHandle h = (JSHandle)ru.X4Handles.GetObject(handle);
                ru.X4Handles.FreeHandle(handle);
                h.nodes.Clear();
                h.tree = null;
                h = null;
            }

            return rc;
        }

        /// <summary>
        /// Detaches the tree from the handle and reports OK.
        /// </summary>
        public static int JSReadEnd(JSHandle handle)
        {
            handle.tree = null;
            handle = null;

            return JS_ERR.OK;
        }

        /// <summary>
        /// Reports the node's type and count and, when name is not a null reference, writes a
        /// pointer to the node's name bytes into it. An unnamed node whose parent is an array takes
        /// the array's name, so the elements of "items":[1,2] report items. If there is no name at
        /// all, a null pointer is written and nameLength stays 0.
        /// </summary>
        public static int JSGetValueInfo(JSHandle handle, JSNode value, Reference name, out UInt32 nameLength, out UInt16 type, out UInt32 count)
        {
            type = value.NodeType;
            nameLength = 0;
            if (!name.IsNull)
            {
                Reference nameReference;

                byte[] nameValue = value.Name;
                if ((nameValue == null) && (value.Parent != null) && value.Parent.IsArray)
                {
                    nameValue = value.Parent.Name;
                }

                if (nameValue != null)
                {
                    // Comparing the references tells whose name bytes were chosen, so the length
                    // comes from that same node.
                    nameLength = (nameValue == value.Name) ? value.NameLength : value.Parent.NameLength;
                    nameReference = new Reference(nameValue, 0, nameValue.Length);
                }
                else
                {
                    nameReference = Reference.getNull();
                }

                name.PutPointer(nameReference, RunUnit.GetCurrentRunUnit());
            }
            count = value.Count;
            return handle.Error = JS_ERR.OK;
        }

        /// <summary>
        /// A value ID that no earlier call returned for this handle throws KeyNotFoundException
        /// before the call is made, so the caller's name length, type and count stay as they were
        /// and INVALID_VALUE is returned.
        /// </summary>
        [Callable]
        public static int JSGetValueInfo(int handle, int value, Reference name, ref UInt32 nameLength, ref UInt16 type, ref UInt32 count)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);

                try
                {
                    rc = JSGetValueInfo(h, h.nodes[value], name, out nameLength, out type, out count);
                }
                catch (KeyNotFoundException)
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }

            return rc;
        }



        /// <summary>
        /// Gives the offset and length of the node's text within the parsed message.
        /// </summary>
        public static int JSGetValueLocationInfo(JSHandle jshandle, JSNode node, ref UInt32 sourceStart, ref UInt32 sourceLength)
        {
            sourceStart = node.SourceOffet;
            sourceLength = node.SourceLength;

            return jshandle.Error = JS_ERR.OK;
        }

        /// <summary>
        /// On success it returns straight from the try, so only the failure path reaches the
        /// h.Error assignment below.
        /// </summary>
        [Callable]
        public static int JSGetValueLocationInfo(int handle, int value, ref UInt32 sourceStart, ref UInt32 sourceLength)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    return JSGetValueLocationInfo(h, h.nodes[value], ref sourceStart, ref sourceLength);
                }
                catch (KeyNotFoundException )
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }

            return rc;
        }

        /// <summary>
        /// Returns the node's FirstValue, which may be JNull.
        /// </summary>
        public static JSNode JSGetObjectFirstValue(JSHandle jshandle, JSNode node)
        {
            jshandle.Error = JS_ERR.OK;
            return node.FirstValue;
        }

        /// <summary>
        /// The first value's ID is returned and added to h.nodes, so later calls can use that ID.
        /// </summary>
        [Callable]
        public static int JSGetObjectFirstValue(int handle, int value)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    JSNode child = JSGetObjectFirstValue(h, h.nodes[value]);
                    if (!child.IsNull)
                        h.nodes[child.NodeID] = child;
                    return child.NodeID;
                }
                catch (KeyNotFoundException )
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }

            return JSNode.JNull.NodeID;
        }

        /// <summary>
        /// With no name, info is used as an index into the node's children; with a name, the name
        /// bytes starting at name.Index are looked up together with info. A child that is not found
        /// comes back as JNull and sets INVALID_VALUE.
        /// </summary>
        public static JSNode JSGetObjectValue(JSHandle jshandle, JSNode node, Reference name, UInt32 info)
        {
            int rc = JS_ERR.OK;
            JSNode child = JSNode.JNull;

            if (name.IsNull)
            {
                child = node[info];
            }
            else
            {
                child = node.GetValueByName(name.Bytes, (uint)name.Index, info);
            }

            if (child.IsNull)
                rc = JS_ERR.INVALID_VALUE;

            jshandle.Error = rc;
            return child;
        }
        /// <summary>
        /// The indexed lookup is done here; a named lookup goes through the managed overload, which
        /// also sets h.Error, and that value is then overwritten with this method's rc. On any
        /// failure JNull's ID is returned.
        /// </summary>
        [Callable]
        public static int JSGetObjectValue(int handle, int value, Reference name, UInt32 info)
        {
            int rc = JS_ERR.OK;
            JSNode child = JSNode.JNull;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    JSNode node = h.nodes[value];
                    if (name.IsNull)
                    {
                        child = node[info];
                    }
                    else
                    {
                        child = JSGetObjectValue(h, node, name, info);
                    }
                    if (!child.IsNull)
                        h.nodes[child.NodeID] = child;
                    else
                        rc = JS_ERR.INVALID_VALUE;
                }
                catch (KeyNotFoundException)
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }
            return child.NodeID;
        }

        /// <summary>
        /// A named lookup that passes 0 for info.
        /// </summary>
        public static JSNode JSGetObjectNamedValue(JSHandle handle, JSNode value, Reference name)
        {
            return JSGetObjectValue(handle, value, name, 0);
        }
        /// <summary>
        /// A named lookup by ID that passes 0 for info; a found child is registered in h.nodes.
        /// </summary>
        [Callable]
        public static int JSGetObjectNamedValue(int handle, int value, Reference name)
        {
            return JSGetObjectValue(handle, value, name, 0);
        }

        /// <summary>
        /// Returns the node's ArrayFirstValue, which may be JNull.
        /// </summary>
        public static JSNode JSGetArrayFirstValue(JSHandle jshandle, JSNode node)
        {
            jshandle.Error = JS_ERR.OK;
            return node.ArrayFirstValue;
        }
        /// <summary>
        /// The child is compared with JNull by reference, and only a real child is registered, so
        /// the ID returned can be passed to JSGetNextValue.
        /// </summary>
        [Callable]
        public static int JSGetArrayFirstValue(int handle, int value)
        {
            int rc = JS_ERR.OK;

            JSNode child = JSNode.JNull;
            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    if ((child = h.nodes[value].ArrayFirstValue) != JSNode.JNull)
                        h.nodes[child.NodeID] = child;
                }
                catch (KeyNotFoundException )
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }

            return child.NodeID;
        }

        /// <summary>
        /// Returns the node's next sibling, JNull after the last one.
        /// </summary>
        public static JSNode JSGetNextValue(JSHandle jshandle, JSNode node)
        {
            jshandle.Error = JS_ERR.OK;
            return node.NextValue;
        }
        /// <summary>
        /// Each sibling returned is registered, so a loop that feeds every returned ID back into
        /// this method walks the whole list until it gets JNull's ID.
        /// </summary>
        [Callable]
        public static int JSGetNextValue(int handle, int value)
        {
            int rc = JS_ERR.OK;

            JSNode child = JSNode.JNull;
            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    if ((child = h.nodes[value].NextValue) != JSNode.JNull)
                        h.nodes[child.NodeID] = child;
                }
                catch (KeyNotFoundException)
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }

            return child.NodeID;
        }

        /// <summary>
        /// Only leaf and link nodes have data; any other node gives INVALID_VALUE and a null
        /// reference, with datalen unchanged. For a link, the data is read from the second child,
        /// FirstValue.NextValue. A leaf with no Value gives a null reference and a datalen of 0.
        /// </summary>
        public static Reference JSGetData(JSHandle jshandle, JSNode node, ref UInt32 datalen)
        {
            int rc = JS_ERR.OK;
            Reference data = Reference.getNull();

            if (!node.IsLink && !node.IsLeaf)
            {
                rc = JS_ERR.INVALID_VALUE;
            }
            else
            {
                if (node.IsLink)
                    node = node.FirstValue.NextValue;
                if (node.Value != null)
                {
                    data = new Reference(node.Value, 0, (int)node.ValueLength);
                    datalen = node.ValueLength;
                }
                else
                {
                    datalen = 0;
                }
            }

            jshandle.Error = rc;
            return data;
        }
        /// <summary>
        /// An unknown value ID gives a null Reference and leaves datalen unchanged.
        /// </summary>
        [Callable]
        public static Reference JSGetData(int handle, int value, ref UInt32 datalen)
        {
            int rc = JS_ERR.OK;

            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                try
                {
                    return JSGetData(h, h.nodes[value], ref datalen);
                }
                catch (KeyNotFoundException )
                {
                    rc = JS_ERR.INVALID_VALUE;
                }
                h.Error = rc;
            }
            return Reference.getNull();
        }

        /// <summary>
        /// Calls JSGetErrorLocation and discards the offset.
        /// </summary>
        public static int JSGetErrorInfo(JSHandle handle, ref UInt32 line, ref UInt32 column)
        {
            UInt32 offset = 0;
            return JSGetErrorLocation(handle, ref line, ref column, ref offset);
        }

        /// <summary>
        /// Calls the int JSGetErrorLocation and discards the offset, so handle 0 also gives OK with
        /// line and column untouched.
        /// </summary>
        [Callable]
        public static int JSGetErrorInfo(int handle, ref UInt32 line, ref UInt32 column)
        {
            UInt32 offset = 0;
            return JSGetErrorLocation(handle, ref line, ref column, ref offset);
        }
               
        /// <summary>
        /// Returns the parse error saved by JSReadBegin. This is separate from handle.Error, so a
        /// failed navigation call does not change it.
        /// </summary>
        public static int JSGetErrorLocation(JSHandle jshandle, ref UInt32 line, ref UInt32 column, ref UInt32 offset)
        {
            JSError error = jshandle.errorInfo;

            line = error.line;
            column = error.column;
            offset = error.offset;

            return error.error;
        }

        /// <summary>
        /// Handle 0 returns OK rather than INVALID_HANDLE and leaves line, column and offset
        /// untouched.
        /// </summary>
        [Callable]
        public static int JSGetErrorLocation(int handle, ref UInt32 line, ref UInt32 column, ref UInt32 offset)
        {
            int rc = JS_ERR.OK;

            if (handle != 0)
            {
                JSHandle jshandle = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);

                rc = JSGetErrorLocation(jshandle, ref line, ref column, ref offset);
            }
            return rc;
        }

        /// <summary>
        /// Reads the descriptor as 4-byte COMP-5 words: length at offset 0, data type at 4, usage
        /// at 8, attributes at 12, sign at 16, digits at 20 and scaling at 24. For edited types it
        /// also reads a pointer to the edit string, at offset 32 on a 64-bit run unit and at 28
        /// otherwise. Non-edited types pass a null PIC.
        /// </summary>
        [Callable]
        public static int JSSetCblValue(Reference cblDesciptor, Reference cblBuffer, uint jsonType, Reference jsonBuffer, uint jsonBufferLen)
        {
            int len = (int)cblDesciptor.Get4Comp5(0);
            uint dataType = cblDesciptor.Get4Comp5(4);
            int usage = (int)cblDesciptor.Get4Comp5(8);
            int attr = (int)cblDesciptor.Get4Comp5(12);
            int sign = (int)cblDesciptor.Get4Comp5(FG_SIGNM);
            int digits = (int)cblDesciptor.Get4Comp5(20);
            int scaling = (int)cblDesciptor.Get4Comp5(24);

            Reference pic;

            if (IsEdited((int)dataType))
            {
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                if (ru.Is64bit)
                {
                    pic = cblDesciptor.GetPointer(FG_SIGNE, ru);
                }
                else
                {
                    pic = cblDesciptor.GetPointer(28, ru);
                }
            }
            else
            {
                pic = Reference.getNull();
            }
            // Scaling is negated on the way in, so a descriptor scaling of 2 reaches COBOLField as
            // -2.
            return DmCblSet((int)dataType, len, usage, attr, scaling: 0 - scaling, digits, sign, pic, cblBuffer, (int)jsonType, jsonBuffer, (int)jsonBufferLen);
        }

        /// <summary>
        /// Takes the field attributes directly instead of from a descriptor; editString is passed
        /// on only for edited types, and scaling is negated as in the descriptor form.
        /// </summary>
        public static int JSSetCblValue(uint len, uint dataType, uint usage, uint attr, uint sign, uint digits, int scaling, Reference editString,
            Reference cblBuffer, uint jsonType, Reference jsonBuffer, uint jsonBufferLen)
        {
            return DmCblSet((int)dataType, (int)len, (int)usage, (int)attr, -scaling, (int)digits, (int)sign, IsEdited((int)dataType) ? editString : Reference.getNull(), cblBuffer, (int)jsonType, jsonBuffer, (int)jsonBufferLen);
        }

        /// <summary>
        /// Starts an unread walk from the root with UnreadSearch(null) and stores the result as
        /// both urhead and urLast, the position JSGetUnreadNextValue moves forward. Error is always
        /// set to OK, and a handle with no tree returns null.
        /// </summary>
        public static JSNode JSGetUnreadFirstValue(JSHandle jshandle)
        {
            int rc = JS_ERR.OK;
            JSNode ret = null;

            if (jshandle.tree != null)
            {
                if ((ret = jshandle.tree.UnreadSearch(null)) != null)
                {
                    jshandle.urhead = jshandle.urLast = ret;
                }

            }

            jshandle.Error = rc;
            return ret;
        }

        /// <summary>
        /// Handle 0 returns JNull's ID without touching any handle; a node that is found is
        /// registered so that its ID can be used later.
        /// </summary>
        [Callable]
        public static int JSGetUnreadFirstValue(int handle)
        {
            JSNode ret = JSNode.JNull;

            if (handle != 0)
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                if ((ret = JSGetUnreadFirstValue(h)) != null)
                    h.nodes[ret.NodeID] = ret;
                else
                    ret = JSNode.JNull;
            }
            return ret.NodeID;
        }

        /// <summary>
        /// Moves from urLast to its UnreadNextValue and stores the result. Once that result is
        /// null, urLast is null and every later call returns null until JSGetUnreadFirstValue is
        /// called again; calling this before JSGetUnreadFirstValue also returns null.
        /// </summary>
        public static JSNode JSGetUnreadNextValue(JSHandle jshandle)
        {
            int rc = JS_ERR.OK;
            JSNode ret = null;

            if (jshandle.tree != null)
            {
                if ((ret = jshandle.urLast) != null)
                {
                    ret = ret.UnreadNextValue;
                    jshandle.urLast = ret;
                }
            }

            jshandle.Error = rc;
            return ret;
        }

        /// <summary>
        /// Handle 0 gives INVALID_HANDLE and JNull's ID; a null result from the walk is also
        /// returned as JNull's ID.
        /// </summary>
        [Callable]
        public static int JSGetUnreadNextValue(int handle)
        {
            int rc = JS_ERR.OK;

            JSNode ret = JSNode.JNull;
            if (handle == 0)
            {
                rc = JS_ERR.INVALID_HANDLE;
            }
            else
            {
                JSHandle h = (JSHandle)RunUnit.GetCurrentRunUnit().X4Handles.GetObject(handle);
                ret = JSGetUnreadNextValue(h);
                if (ret != null)
                    h.nodes[ret.NodeID] = ret;
                else
                    ret = JSNode.JNull;
                h.Error = rc;
            }

            return ret.NodeID;
        }

        /// <summary>
        /// Validates first, and a nonzero code returns before anything is written to cblBuffer. It
        /// then measures the PIC bytes. If byte 0 is 0xFF, the length is 5 plus the low 13 bits of
        /// the 2-byte value at offset 2, plus one for each nonzero byte from offset 4 when byte 4's
        /// high nibble is 0xF. For example, word 3 with byte 4 = 0x12 gives 8. Otherwise the PIC is
        /// zero-terminated, so "ABC\0" gives 3. ExternalField then converts the JSON bytes into
        /// cblBuffer and sets rc.
        /// </summary>
        private static int DmCblSet(int dataType, int len, int usage, int attr, int scaling, int digits, int sign, Reference pic,
            Reference cblBuffer, int jsonType, Reference jsonBuffer, int jsonBufferLen)
        {
            int rc = JS_ERR.OK;
            int type = (int)GetType(jsonType);

            if ((rc = jsValidate((uint)type, GetTotalDigits(jsonType), GetFractionalDigits(jsonType), jsonBuffer.Bytes, jsonBuffer.Index, jsonBufferLen, dataType)) != 0)
                return rc;

            COBOLField cobolField = null;
            ExternalField externalField = new ExternalField(type);
            byte[] picBytes = null;
            int picLength = 0;

            if (!pic.IsNull)
            {
                if (pic[0] == 0xFF)
                {
                    int i = 4;
                    picLength = 5 + (pic.Get2CompX(2) & 0x1FFF);
                    if ((pic[4] & 0xF0) == 0xF0)
                    {
                        // The post-increment checks byte i and then moves on, so counting stops at
                        // the first zero byte and the zero is not counted.
                        while (pic[i++] != 0)
                            picLength++;
                    }
                }
                else
                {
                    while (pic.Bytes[pic.Index + picLength] != 0)
                        picLength++;
                }
                picBytes = pic.GetBytes(picLength);
            }

            cobolField = new COBOLField(picBytes, dataType, len, usage, attr, sign, digits, scaling);
            externalField.ConvertTo(jsonBuffer.Bytes, jsonBuffer.Index, jsonBufferLen, cobolField, cblBuffer.Bytes, cblBuffer.Index, out rc);
            return rc;
        }

        private static uint GetType(int value)
        {
            return (uint)value & ETYPE_MASK;
        }

        private static uint GetTotalDigits(int value)
        {
            return ((uint)value & ETYPE_TOTDIGS) >> 24;
        }

        private static uint GetFractionalDigits(int value)
        {
            return ((uint)value & ETYPE_FRACDIGS) >> 16;
        }

        /// <summary>
        /// Checks nothing unless CHECK_VALID is set. A string is checked only for data types 16 and
        /// 17, and each byte must then be an ASCII digit. Numbers are scanned byte by byte. Worked
        /// example "-0012.50": the sign sets SIGNM, the two zeros count as leadingZeros, digits
        /// reaches 4 with fracDigits 2 and trailingZeros 1, and digits becomes 3 after trimming. As
        /// JSON_INTEGER this returns 700 because of the point. As JSON_NUMBER with totdigs 5 and
        /// fracdigs 1 it passes, since 3 ≤ 5 and 2−1 ≤ 1.
        /// </summary>
        private static int jsValidate(uint jsType, uint totdigs, uint fracdigs, byte[] jsValue, int jsIndex, int jsLen, int dataType)
        {
            if ((jsFlags & FG.CHECK_VALID) != 0)
            {
                byte ch;
                if (jsType != EFT.JSON_STRING)
                {
                    if (jsType == EFT.JSON_NUMBER || jsType == EFT.JSON_INTEGER)
                    {
                        uint state = 0;
                        int digits = 0;
                        int fracDigits = 0;
                        int expDigits = 0;
                        int trailingZeros = 0;
                        int leadingZeros = 0;

                        for (int i = 0; i < jsLen; i++)
                        {
                            ch = jsValue[jsIndex + i];
                            // A blank after a significant digit marks the end of the number, and
                            // any later non-blank returns 700; blanks before that point are
                            // skipped.
                            if (ch == ' ')
                            {
                                if (digits != 0)
                                    state |= FG_ATEND;
                            }
                            else
                            {
                                if ((state & FG_ATEND) != 0)
                                    return 700;

                                if (ch == '+' || ch == '-')
                                {
                                    if ((state & FG_EXPONENT) != 0)
                                    {
                                        if ((state & FG_SIGNE) != 0 || expDigits > 0)
                                            return 700;
                                        state |= FG_SIGNE;
                                    }
                                    else
                                    {
                                        if ((state & FG_SIGNM) != 0 || digits > 0)
                                            return 700;
                                        state |= FG_SIGNM;
                                    }
                                }
                                else if (ch >= '0' && ch <= '9')
                                {
                                    if ((state & FG_EXPONENT) != 0)
                                    {
                                        expDigits++;
                                    }
                                    else if ((state & FG_DOT) != 0)
                                    {
                                        if (ch == '0')
                                            trailingZeros++;
                                        else
                                            trailingZeros = 0;
                                        fracDigits++;
                                        digits++;
                                    }
                                    else if (digits == 0 && ch == '0')
                                    {
                                        leadingZeros++;
                                    }
                                    else
                                    {
                                        digits++;
                                    }
                                }
                                else if (ch == '.')
                                {
                                    if ((state & FG_DOT) != 0 || (state & FG_EXPONENT) != 0)
                                        return 700;
                                    state |= FG_DOT;
                                }
                                else
                                {
                                    // Only JSON_NUMBER accepts an exponent marker, and only once;
                                    // continue skips the remaining checks for that byte.
                                    if (jsType == EFT.JSON_NUMBER && (ch == 'e' || ch == 'E'))
                                    {
                                        if ((state & FG_EXPONENT) != 0)
                                            return 700;
                                        state |= FG_EXPONENT;
                                        continue;
                                    }
                                    return 700;
                                }
                            }
                        }

                        // Returns 700 when there is no integer-part digit and no leading zero, as
                        // in ".5", "-" or an empty value; "0" and "0.5" pass because of their
                        // leading zero.
                        if (digits == fracDigits && leadingZeros == 0)
                            return 700;

                        // Trailing zeros in the fraction are dropped before the 31-digit limit and
                        // the totdigs comparison.
                        digits -= trailingZeros;
                        if (digits > 31)
                            return 707;
                        if ((state & FG_DOT) != 0 && fracDigits == 0)
                            return 708;
                        if ((state & FG_EXPONENT) != 0 && expDigits == 0)
                            return 700;
                        if (jsType == EFT.JSON_INTEGER && (state & (FG_DOT | FG_EXPONENT)) != 0)
                            return 700;

                        // A nonzero totdigs sets precision limits for JSON_NUMBER: no exponent, at
                        // most totdigs significant digits, no point when fracdigs is 0, and
                        // fraction digits beyond the trailing zeros must not exceed fracdigs
                        // (otherwise 709).
                        if (jsType == EFT.JSON_NUMBER && totdigs > 0)
                        {
                            if ((state & FG_EXPONENT) != 0)
                                return 700;
                            if (digits > totdigs || (fracdigs == 0 && (state & FG_DOT) != 0))
                                return 700;
                            if (fracDigits - trailingZeros > fracdigs)
                                return 709;
                        }
                    }
                }
                else if (dataType == 16 || dataType == 17)
                {
                    for (int i = 0; i < jsLen; i++)
                    {
                        ch = jsValue[jsIndex + i];
                        if (ch < '0' || ch > '9')
                            return 700;
                    }
                }
            }
            return JS_ERR.OK;
        }

        /// <summary>
        /// Types 17, 18, 20 and 22 count as edited: for these alone a PIC edit string is fetched
        /// and passed to COBOLField.
        /// </summary>
        private static bool IsEdited(int dataType)
        {
            return dataType == 17 || dataType == 18 || dataType == 20 || dataType == 22;
        }
    }
}
