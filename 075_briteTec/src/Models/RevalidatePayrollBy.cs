/*
 * Chooses whether the value passed to RevalidatePayroll is a Cune or a Key.
 */
namespace briteTec.Models
{
    public enum RevalidatePayrollBy { Cune, Key }
}
