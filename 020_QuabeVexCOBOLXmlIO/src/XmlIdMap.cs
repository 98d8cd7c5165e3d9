/*
 * Wraps the native mapping calls in managed signatures. DMInit takes an optional currency byte
 * string. DMSetCblData and DMGetCblData take a managed IDESC with a byte-array picture and move
 * field bytes through a Reference. Each conversion copies the picture into a zero-terminated
 * buffer, pins its working arrays and builds an MFIdMap.IDESC that carries the pinned picture
 * address. It then calls the native function, copies results out and disposes the pins. The handle
 * returned by DMInit is what the conversion calls and DMTerm take as mph.
 */
using System;
using System.Text;
using System.Collections.Generic;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.XmlIO
{
	internal class XmlIdMap
	{
		/// <summary>
		/// O_ASCII and O_NATIVE share the value zero, so a zero options value cannot tell them
		/// apart.
		/// </summary>
		internal enum DM_options
		{
			O_ASCII    = 0x00000000,
			O_EBCDIC   = 0x00000001,
			O_NATIVE   = 0x00000000,
			O_NPORTABLE= 0x00000004
		}

		internal enum DM_control
		{
			C_DEFAULT  = 0x00000000
		}

		internal enum IDESC_dtype
		{
			T_CBL_NUMERIC        = 0x10,
			T_CBL_NUMERICEDITED  = 0x11,
			T_CBL_EXTERNALFLOAT  = 0x12,
			T_CBL_ALPHANUMERIC   = 0x13,
			T_CBL_ALPHANUEDITED  = 0x14,
			T_CBL_NATIONAL       = 0x15,
			T_CBL_NATIONALEDITED = 0x16
		}

		internal enum IDESC_dusage
		{
			U_CBL_COMP     = 0,
			U_CBL_COMP1    = 1,
			U_CBL_COMP2    = 2,
			U_CBL_COMP3	   = 3,
			U_CBL_COMP4	   = 4,
			U_CBL_COMP5	   = 5,
			U_CBL_COMP6	   = 6,
			U_CBL_COMPX	   = 7,
			U_CBL_DISPLAY  = 8,
			U_CBL_NATIONAL = 9
		}

		internal enum IDESC_dattr
		{
			A_CBL_JUSTR      =  0x00000001,
			A_CBL_BWZ        =  0x00000001
		}

		internal enum IDESC_dsign
		{
			S_CBL_UNSIGNED       = 0,
			S_CBL_SIGNED         = 1,
			S_CBL_TRAILINGINC    = 1,
			S_CBL_LEADINGINC     = 2,
			S_CBL_TRAILINGSEP    = 3,
			S_CBL_LEADINGSEP     = 4
		}

        /// <summary>
        /// In DMGetCblData, codes below T_BINP_BYTE, together with T_BINP_CSTRING, count as text
        /// and get their trailing zero bytes trimmed.
        /// </summary>
        internal enum EDESC_consts
        {
			T_GEN_NSTRING  = 0x40,
			T_SOAP_STRING  = 0x80,
			T_SOAP_FLOAT   = 0x81,
			T_SOAP_DOUBLE  = 0x82,
			T_SOAP_DECIMAL = 0x83,
			T_SOAP_INTEGER = 0x84,
			T_SOAP_LONG    = 0x85,
			T_SOAP_INT     = 0x86,
			T_SOAP_SHORT   = 0x87,
			T_SOAP_BYTE    = 0x88,
			T_SOAP_ULONG   = 0x89,
			T_SOAP_UINT    = 0x8A,
			T_SOAP_USHORT  = 0x8B,
			T_SOAP_UBYTE   = 0x8C,

			T_BINP_BYTE = 0x100,
			T_BINP_SHORT = 0x101,
			T_BINP_INT32 = 0x102,
			T_BINP_INT64 = 0x103,
			T_BINP_FLOAT = 0x104,
			T_BINP_DOUBLE = 0x105,
			T_BINP_VSTRING = 0x106,
			T_BINP_CSTRING = 0x107,
			T_BINP_DECIMAL = 0x10B,
			T_BINP_LARGEINT = 0x10C,
			T_BINP_OPAQUE = 0x10E,			
        }

		/// <summary>
		/// This is the managed form of MFIdMap.IDESC. dpic holds the picture bytes without a
		/// terminator, and the wrappers append the zero byte and substitute the pinned address.
		/// </summary>
		internal struct IDESC {
			internal int dlength;
			internal int dtype;
			internal int dusage;
			internal int dattr;
			internal int dsign;
			internal int ddigits;
			internal int dscaling;
			internal byte[] dpic;
		}

		/// <summary>
		/// A non-null currency is copied with a terminating zero byte into a pinned buffer, whose
		/// address is passed to the native call. The pin is disposed right after the call returns.
		/// A null currency passes a zero pointer.
		/// </summary>
		internal static IntPtr DMInit(int options, int ctrl, byte[] currency, int dcpt, int comma)
		{
			IntPtr mph;
			if (currency != null)
			{
				IntPtr curptr = (IntPtr) 0;
				byte[] _currency = new byte[currency.Length + 1];
				currency.CopyTo(_currency, 0);
				_currency[currency.Length] = 0;
				PinnedObject pin_currency = new PinnedObject(_currency);
				curptr = pin_currency.GetAddressAsIntPtr();
				mph = MFIdMap.DMInit(options, ctrl, curptr, dcpt, comma);
				pin_currency.Dispose();
			}
			else
			{
				mph = MFIdMap.DMInit(options, ctrl, (IntPtr)0, dcpt, comma);
			}
			return mph;
		}
			
		internal static void DMTerm(IntPtr mph)
		{
			MFIdMap.DMTerm(mph);
		}

		internal static int DMSetCblData(IntPtr mph, 
			IDESC idesc, 
			Reference iAddr, 
			int edesc, 
			byte[] eAddr, 
			int eLen)
		{
			MFIdMap.IDESC requiredIdesc;
			requiredIdesc = new MFIdMap.IDESC();
			// One extra zero byte terminates the picture for the native side. A null dpic throws
			// here.
			byte[] _dpic = new byte[idesc.dpic.Length + 1];
			idesc.dpic.CopyTo(_dpic, 0);
			_dpic[idesc.dpic.Length] = 0;

			// gData is the dlength-byte buffer the native call converts into, and it is only
			// copied into iAddr on success.
			byte[] gData = new byte[idesc.dlength];
			PinnedObject pin_dpic = new PinnedObject(_dpic);
			PinnedObject pin_reqIdesc = new PinnedObject(requiredIdesc);
			PinnedObject pin_eAddr = new PinnedObject(eAddr);
			PinnedObject pin_gData = new PinnedObject(gData);
			requiredIdesc.dlength = idesc.dlength;
			requiredIdesc.dtype = idesc.dtype;
			requiredIdesc.dusage = idesc.dusage;
			requiredIdesc.dattr = idesc.dattr;
			requiredIdesc.dsign = idesc.dsign;
			requiredIdesc.ddigits = idesc.ddigits;
			requiredIdesc.dscaling = idesc.dscaling;
			requiredIdesc.dpic = pin_dpic.GetAddressAsIntPtr();

			int status;
			status = MFIdMap.DMSetCblData(mph, ref requiredIdesc, pin_gData.GetAddressAsIntPtr(), edesc, pin_eAddr.GetAddressAsIntPtr(), eLen);

			// The converted bytes are copied back only when status is zero, and status is returned.
			if (status == 0)
				iAddr.PutBytes(0, gData, idesc.dlength);
			pin_dpic.Dispose();
			pin_reqIdesc.Dispose();
			pin_eAddr.Dispose();
			pin_gData.Dispose();
			return status;
		}

		internal static int DMGetCblData(IntPtr mph, 
			IDESC idesc, 
			Reference iAddr, 
			int edesc, 
			ref byte[] eAddr, 
			ref int eLen)
		{
			MFIdMap.IDESC requiredIdesc;
			requiredIdesc = new MFIdMap.IDESC();
			byte[] _dpic = new byte[idesc.dpic.Length + 1];
			// The external buffer holds 16 bytes per field byte plus one, so dlength 10 gives 161
			// bytes.
			byte[] eData = new byte[idesc.dlength * 16 + 1];
			byte[] gData = new byte[idesc.dlength];
			idesc.dpic.CopyTo(_dpic, 0);
			_dpic[idesc.dpic.Length] = 0;
			// gData is filled from iAddr before pinning, so the native call reads the field's
			// current bytes.
			iAddr.GetBytes(idesc.dlength, gData, 0);
			PinnedObject pin_dpic = new PinnedObject(_dpic);
			PinnedObject pin_reqIdesc = new PinnedObject(requiredIdesc);
			PinnedObject pin_eData = new PinnedObject(eData);
			PinnedObject pin_gData = new PinnedObject(gData);				
			requiredIdesc.dlength = idesc.dlength;
			requiredIdesc.dtype = idesc.dtype;
			requiredIdesc.dusage = idesc.dusage;
			requiredIdesc.dattr = idesc.dattr;
			requiredIdesc.dsign = idesc.dsign;
			requiredIdesc.ddigits = idesc.ddigits;
			requiredIdesc.dscaling = idesc.dscaling;
			requiredIdesc.dpic = pin_dpic.GetAddressAsIntPtr();
			int ret = MFIdMap.DMGetCblData(mph, ref requiredIdesc, pin_gData.GetAddressAsIntPtr(), edesc, pin_eData.GetAddressAsIntPtr(), ref eLen);
			int ln = eLen;
			// Any other binary type keeps its zero bytes, since they can be part of the value.
			bool isText = edesc < (int)EDESC_consts.T_BINP_BYTE || edesc == (int)EDESC_consts.T_BINP_CSTRING;
			// Trailing zero bytes are dropped from text results, so an all-zero text result gives
			// an empty array. Example: eLen 8 with "ABC" and five zeros yields eLen 3.
			for (; isText && ln > 0 && eData[ln - 1] == 0; --ln) ;
			eLen = ln;
			// A new array of exactly eLen bytes replaces the caller's eAddr, and it is filled from
			// back to front.
			eAddr = new byte[eLen];
			while (ln-- > 0)
				eAddr[ln] = eData[ln];
			pin_dpic.Dispose();
			pin_reqIdesc.Dispose();
			pin_eData.Dispose();
			pin_gData.Dispose();
			// ret is returned unchanged, and eAddr and eLen are rebuilt even when ret is nonzero.
			return ret;
		}
	}
}
