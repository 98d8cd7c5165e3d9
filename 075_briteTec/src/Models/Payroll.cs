/*
 * Payroll document keys and results. A Payroll lot groups items that each pair a source with a
 * PayrollKey, whose GetKey builds the document's text key; the log view model, response detail and
 * HTTP message classes hold what comes back.
 */
using System.Collections.Generic;

namespace briteTec.Models
{
    public class Payrollitem
    {
        public string Source { get; set; }
        public PayrollKey Key { get; set; }
    }

    public class Payroll
    {
        public Payroll()
        {
            // The list starts empty, so items can be added at once without a null check.
            payrollitems = new List<Payrollitem>();
        }
        public int lotkey { get; set; }
        public List<Payrollitem> payrollitems { get; set; }

    }

    public class PayrollKey
    {
        public PayrollKey()
        {
            Documenttype = new PayrollDocumentType();
        }
        public string Prefix { get; set; }
        public long Consecutive { get; set; }
        public PayrollDocumentType Documenttype { get; set; }
        /// <summary>
        /// Joins tenant, document type ID, prefix and consecutive with hyphens; tenant "T1", type
        /// 9, prefix "NE" and consecutive 15 give "T1-9-NE-15". The constructor creates
        /// Documenttype, but if it is later set to null this throws NullReferenceException.
        /// </summary>
        public string GetKey(string cloudTenant)
        {
            return $"{cloudTenant}-{Documenttype.Id}-{Prefix}-{Consecutive}";
        }
    }

    public class PayrollDocumentType
    {
        public int Id { get; set; }
    }

    public class PayrollLogViewModelItem
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }

    public class PayrollLogViewModel
    {
        public string Cune { get; set; }

        public string Key { get; set; }

        public int Process_State { get; set; }

        public bool Is_Valid { get; set; }

        public System.DateTime Creation_Date { get; set; }

        public List<PayrollResponseDetail> Description { get; set; }

        public bool Has_time_out_d_i_a_n { get; set; }

        public bool Has_response_d_i_a_n { get; set; }
    }

    public class PayrollResponseDetail
    {
        public string Error_Code { get; set; }

        public string Error_Message { get; set; }
    }

    public class HttpWebResponseMessage
    {
        public int Status { get; set; }
        public List<HttpWebResponseError> Errors { get; set; }
        /// <summary>
        /// Unlike the other properties, Error can be assigned only from code in the same assembly.
        /// </summary>
        public object Error { get; internal set; }
    }
    public class HttpWebResponseError
    {
        public string Source { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }

    }
}
