/*
 * Holds an email address and a display name for one contact.
 */
namespace briteTec.Models
{
    public class Contact
    {
        public string Email { get; set; }
        public string Name { get; set; }
    }
}
