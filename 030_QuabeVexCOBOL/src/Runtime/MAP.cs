/*
 * Direction constants; the values 0 and 1 repeat, so _1_TO_2 equals _1SB_TO_2SB.
 */
namespace QuabeVex.COBOL.Runtime
{
    internal struct MAP
    {
        internal const int _1_TO_2=0;
        internal const int _2_TO_1=1;
        internal const int _1SB_TO_2SB=0;
        internal const int _2SB_TO_1SB=1;
        internal const int _1DB_TO_2DB=2;
        internal const int _2DB_TO_1DB=3;
    }
}
