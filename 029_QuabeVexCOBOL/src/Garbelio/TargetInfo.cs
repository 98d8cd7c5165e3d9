/*
 * Describes a target by id, segment and program counter, with equality and hashing based only on
 * the id.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public class TargetInfo
    {
        public TargetInfo()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null and objects that are not a TargetInfo compare unequal. Two instances with the
            // same id are equal even if their segment and PC differ.
            if (!(obj is TargetInfo))
                return false;

            return ((obj as TargetInfo).m_id == m_id);

        }

        /// <summary>
        /// Using the id as the hash keeps it consistent with Equals, so equal targets always
        /// produce the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return m_id;
        }
        
        public override string ToString()
        {
             StringBuilder sb = new StringBuilder();
 
             // The id is written in hex and the other values in decimal, with a trailing comma.
             // For example, id 26, segment 1 and PC 100 give "ID=1A Seg=1,PC=100,".
             sb.AppendFormat("ID={0:X} Seg={1},PC={2},", m_id, m_targetsegment, m_targetpc);
 
            string ret = sb.ToString();
            GC.KeepAlive(this);
            return ret;
        }

        public int Id
        {
            get
            {
                return m_id;
            }
        }
        public int TargetPC
        {
            get
            {
                return m_targetpc;
            }
        }
        public int TargetSegment
        {
            get
            {
                return m_targetsegment;
            }
        }


        #region "Protected and Private declarations"
        private int m_id;
        private int m_targetpc;
        private byte m_targetsegment;
        #endregion
    }
}
