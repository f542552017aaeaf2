/*
 * Request for creating a discount code and the reply carrying the resulting code. The request is
 * bounded only by data annotations, and every nullable or Optional-prefixed field may be left
 * unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Discounts
{
    public class CreateDiscount
    {
        public class RequestModel_r1 // Add discount code
        {
            /// <summary>
            /// Required plus Range means a value from 1 to 10000 inclusive, so 0 fails.
            /// </summary>
            [Required]
            [Range(1, 10000)]
            public int TimesUseable { get; set; }

            /// <summary>
            /// Range validation passes a null value, so this may be left out, while a set value
            /// must lie in 1..100 inclusive; 0.5 or 150 fails.
            /// </summary>
            [Range(1d, 100d)] public double? PercentageOff { get; set; }

            /// <summary>
            /// A null passes as above; a set amount must be 1 to 500 inclusive.
            /// </summary>
            [Range(1d, 500d)] public decimal? TotalOff { get; set; }

            public DateTime? OptionalValidFrom { get; set; }
            public DateTime? OptionalValidUntil { get; set; }

            public string OptionalProductSku { get; set; }
            public string OptionalCustomerAccountIdentifier { get; set; }
            public DateTime? OptionalOverwriteRuntimeLengthTo { get; set; }
        }

        public class ResponseModel_r1
        {
            [JsonProperty(PropertyName = "code")]
            public string Code { get; set; }
        }
    }
}
