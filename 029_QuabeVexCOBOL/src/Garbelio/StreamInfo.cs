/*
 * Read-only record of a stream's id, offset and end.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public class StreamInfo
    {
        public StreamInfo()
        {
        }

        public short StreamId
        {
            get
            {
                return m_streamid;
            }
        }

        public int StreamOffset
        {
            get
            {
                // The stored offset is a uint cast to int, so in an unchecked context values above
                // int.MaxValue wrap to negative numbers. StreamEnd behaves the same way.
                return (int)m_streamoffset;
            }
        }

        public int StreamEnd
        {
            get
            {
                return (int)m_streamend;
            }
        }

        #region "Protected and Private declarations"
        private short m_streamid;
        private uint m_streamoffset;
        private uint m_streamend;
        #endregion
    }
}
