/*
 * Request and reply for listing a product's versions. The request requires a SKU, checked by the
 * Required attribute when data-annotation validation runs, and the reply lists ProductVersion
 * items under versions.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.ProductVersions
{
    public class GetProductVersions
    {
        public class RequestModel_r1
        {
            [Required]
            public string Sku { get; set; }
        }

        public class ResponseModel_r1
        {
            [JsonProperty(PropertyName = "versions")]
            public List<ProductVersion> ProductVersions { get; set; }
        }
    }
}
