/*
 * Wraps a FindCriteria in a ModelRequest tagged FindRecord, so a find can be handed to
 * IModel.EnqueueRequest like any other request.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id:$") ]
    [Settings(0,4,0)]
    [Charset("ASCII")]
	public class FindRecordRequest : ModelRequest {
		static FindRecordRequest() {
			QuabeVex.COBOL.Program.Control.Init(typeof(FindRecordRequest).TypeHandle);
		}
		/// <summary>
		/// The criteria is stored as given, null included, and FindCriteria returns it unchanged.
		/// </summary>
		public FindRecordRequest(FindCriteria p_findCriteria) : base(ModelRequestType.FindRecord) {
			_findCriteria = p_findCriteria;
		}

	    public virtual FindCriteria FindCriteria {
            get {
                return _findCriteria;
            }
        }
        
        private FindCriteria _findCriteria;
	}
}
