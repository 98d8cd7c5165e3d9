/*
 * Resolution grades numbered 0 to 5 in declared order.
 */
namespace QuabeVex.COBOL.Runtime.Printing
{
    internal enum PCPrinterResolution
    {
        Draft,
        Low,
        Medium,
        High,
        Custom,
        Unknown
    }
}
