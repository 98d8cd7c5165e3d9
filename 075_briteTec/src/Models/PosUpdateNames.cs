using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Request to rename the points of sale of a tenant.
    /// </summary>
    public class PosUpdateNames
    {
        /// <summary>
        /// Código inicial del Tenant de eFensatix.
        /// </summary>
        public string EFensatixCloudTenantCode { get; set; }

        /// <summary>
        /// Tipo de producto (emisor, contador, software).
        /// </summary>
        public int ProductType { get; set; }

        /// <summary>
        /// Subtipo de producto (emisor electrónico, emisor Contable, etc).
        /// </summary>
        public int ProductSubType { get; set; }

        /// <summary>
        /// Lista que contiene la key de la sucursal y el nombre que será actualizado.
        /// </summary>
        public List<NewNames> NewNames { get; set; }

        /// <summary>
        /// The list is stored as given, not copied.
        /// </summary>
        public PosUpdateNames(string eFensatixCloudTenantCode, int productType, int productSubType, List<NewNames> newNames)
        {
            this.EFensatixCloudTenantCode = eFensatixCloudTenantCode;
            this.ProductType = productType;
            this.ProductSubType = productSubType;
            NewNames = newNames;
        }

        public PosUpdateNames()
        {
        }
    }

    /// <summary>
    /// Branch key and new name. There is no empty constructor, so deserializers may not create it.
    /// </summary>
    public class NewNames
    {
        /// <summary>
        /// GUID de la sucursal.
        /// </summary>
        public string BranchKey { get; set; }

        /// <summary>
        /// Valor que será actualizado.
        /// </summary>
        public string Name { get; set; }

        public NewNames(string branchKey, string name)
        {
            this.BranchKey = branchKey;
            this.Name = name;
        }
    }
}
