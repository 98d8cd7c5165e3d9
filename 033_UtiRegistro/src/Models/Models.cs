/*
 * Declares an internal class with no members besides an empty constructor.
 */
namespace UtiRegistro.Models

{
    internal class Models
    {
        public Models()
        {
        }
    }
}
