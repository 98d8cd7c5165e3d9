/*
 * A legal representative's full name, ID type and number, and city codes for where the ID was
 * issued and where the person lives.
 */
namespace briteTec.Models
{
    public class LegalRepresentativeModel
    {
        public string FullName { get; set; }
        public string IDType { get; set; }
        public string IDNumber { get; set; }
        public string ExpeditionCityCode { get; set; }
        public string ResidenceCityCode { get; set; }
        
    }
}
