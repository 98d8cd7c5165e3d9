/*
 * Orders TraceRecordLocation values by record number only, so sorts and searches over locations
 * follow record order.
 */
using System;
using System.Collections.Generic;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id$") ]
    [Settings(0,4,0)]
    [Charset("ASCII")]
    public class TraceRecordComparer : System.Collections.Generic.IComparer<TraceRecordLocation> {
		static TraceRecordComparer() {
			QuabeVex.COBOL.Program.Control.Init(typeof(TraceRecordComparer).TypeHandle);
		}
		public TraceRecordComparer() {
		}
		/// <summary>
		/// Any two locations with the same record number compare equal, whatever their other fields
		/// hold. Explicit comparison keeps results to -1, 0 or 1; for example, record numbers 5 and
		/// 9 give -1.
		/// </summary>
		public virtual int Compare(TraceRecordLocation p_x, TraceRecordLocation p_y) {
			int result__;
			int leftRecNum = p_x.GetRecNo();
			int rightRecNum = p_y.GetRecNo();
			if (leftRecNum == rightRecNum) {
				result__ = 0;
			}
			else {
				if (leftRecNum < rightRecNum) {
					result__ = -1;
				}
				else {
					result__ = 1;
				}
			}
			return result__;
		}
	}
}
