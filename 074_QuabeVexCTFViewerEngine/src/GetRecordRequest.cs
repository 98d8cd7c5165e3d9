/*
 * Carries a record id in a ModelRequest tagged GetRecord, so IModel.EnqueueRequest can take it
 * like any other request.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id$") ]
    [Settings(0,4,0)]
    [Charset("ASCII")]
	public class GetRecordRequest : ModelRequest {
		static GetRecordRequest() {
			QuabeVex.COBOL.Program.Control.Init(typeof(GetRecordRequest).TypeHandle);
		}
		/// <summary>
		/// The id is stored as passed, and Id returns it unchanged.
		/// </summary>
		public GetRecordRequest(long p_id, Model p_model) : base(ModelRequestType.GetRecord) {
			_id = p_id;
		}

        public virtual long Id {
            get {
                return _id;
            }
        }
		private long _id;
	}
}
