/*
 * Pairs a TraceRecordLocation with data read for one record: the raw record bytes, their length
 * and a file pointer. Most getters and setters, such as those for record number, date, time,
 * record pointer and indexes, pass straight through to the location object. Changing them
 * therefore changes that shared location, which the caller may still hold. The buffer, length and
 * file pointer live only in this class. GetRecType reads from the buffer, so SetRecBuf must run
 * before it.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id$") ]
    [Settings(0,4,0)]
    [Charset("ASCII")]
	public class TraceRecordInfo {
		static TraceRecordInfo() {
			QuabeVex.COBOL.Program.Control.Init(typeof(TraceRecordInfo).TypeHandle);
		}
		/// <summary>
		/// The location is kept by reference, not copied, so caller and this object share it; a
		/// null location makes each pass-through accessor throw.
		/// </summary>
		public TraceRecordInfo(TraceRecordLocation p_traceRecordLocation) {
			_recBuf = null;
			SetTraceRecordLocation(p_traceRecordLocation);
		}
		/// <summary>
		/// Starts from a fresh default TraceRecordLocation, so the pass-through accessors work
		/// before any setter runs.
		/// </summary>
		public TraceRecordInfo() {
			_recBuf = null;
			SetTraceRecordLocation(new TraceRecordLocation());
		}
		
		public virtual int GetAppDomainIndex() {
			return _traceRecordLocation.GetAppDomainIndex();
		}
		
		public virtual int GetDate() {
			return _traceRecordLocation.GetDate();
		}
		
		public virtual long GetFilePointer() {
			return _filePointer;
		}
		
		public virtual int GetMachineIndex() {
			return _traceRecordLocation.GetMachineIndex();
		}
		
		/// <summary>
		/// The PID index is a byte, unlike the int indexes, so it holds only 0 to 255.
		/// </summary>
		public virtual byte GetPidIndex() {
			return _traceRecordLocation.GetPidIndex();
		}
		
		/// <summary>
		/// Returns the stored array itself, not a copy; it is null until SetRecBuf is called.
		/// </summary>
		public virtual byte[] GetRecBuf() {
			byte[] result__ = null;
			result__ = _recBuf;
			return result__;
		}
		
		public virtual int GetRecLength() {
			return _recLength;
		}
		
		public virtual int GetRecNo() {
			return _traceRecordLocation.GetRecNo();
		}
		
		public virtual long GetRecPointer() {
			return _traceRecordLocation.GetRecPointer();
		}
		
		/// <summary>
		/// Reads the type from the record buffer at offset 2 through Util.GetX2COMPX, not from the
		/// location, so it depends on SetRecBuf having run; the stored record length is not used
		/// here.
		/// </summary>
		public virtual int GetRecType() {
			return Util.GetX2COMPX(_recBuf, 2);
		}
		
		public virtual int GetRunUnitIndex() {
			return _traceRecordLocation.GetRunUnitIndex();
		}
		
		public virtual int GetTidIndex() {
			return _traceRecordLocation.GetTidIndex();
		}
		
		public virtual int GetTime() {
			return _traceRecordLocation.GetTime();
		}
		
		public virtual TraceRecordLocation GetTraceRecordLocation() {
			return _traceRecordLocation;
		}
		
		public virtual void SetAppDomainIndex(int p_appDomainIndex) {
			_traceRecordLocation.SetAppDomainIndex(p_appDomainIndex);
		}
		
		public virtual void SetDate(int p_date) {
			_traceRecordLocation.SetDate(p_date);
		}
		
		public virtual void SetFilePointer(long p_filePointer) {
			_filePointer = p_filePointer;
		}
		
		public virtual void SetMachineIndex(int p_machineIndex) {
			_traceRecordLocation.SetMachineIndex(p_machineIndex);
		}

		public virtual void SetPidIndex(byte p_pidIndex) {
			_traceRecordLocation.SetPidIndex(p_pidIndex);
		}
		
		/// <summary>
		/// Keeps the array reference as given; the length is set apart from it through SetRecLength
		/// and is not checked against it.
		/// </summary>
		public virtual void SetRecBuf(byte[] p_recBuf) {
			_recBuf = p_recBuf;
		}
		
		public virtual void SetRecLength(int p_recLength) {
			_recLength = p_recLength;
		}
		
		public virtual void SetRecNo(int p_recNo) {
			_traceRecordLocation.SetRecNo(p_recNo);
		}
		
		public virtual void SetRecPointer(long p_recPointer) {
			_traceRecordLocation.SetRecPointer(p_recPointer);
		}
		
		public virtual void SetRunUnitIndex(int p_runUnitIndex) {
			_traceRecordLocation.SetRunUnitIndex(p_runUnitIndex);
		}
		
		public virtual void SetTidIndex(int p_tidIndex) {
			_traceRecordLocation.SetTidIndex(p_tidIndex);
		}
		
		public virtual void SetTime(int p_time) {
			_traceRecordLocation.SetTime(p_time);
		}
		
		/// <summary>
		/// Switches which location all pass-through accessors act on; values set earlier stay with
		/// the old location.
		/// </summary>
		public virtual void SetTraceRecordLocation(TraceRecordLocation p_traceRecordLocation) {
			_traceRecordLocation = p_traceRecordLocation;
		}
		/// <summary>
		/// Both numeric fields stay 0 until set; this file pointer is kept here, apart from the
		/// location's record pointer.
		/// </summary>
		private long _filePointer;
		private byte[] _recBuf;
		private int _recLength;
		private TraceRecordLocation _traceRecordLocation;
	}
}
