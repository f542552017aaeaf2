/*
 * Order record carried by purchase and refund webhooks: who paid, when, how much, for which SKU
 * and for what runtime.
 */
using System;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.Models.R1
{
    public class Order
    {
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        [JsonProperty(PropertyName = "timeCreated")]
        public DateTime TimeCreated { get; set; }

        /// <summary>
        /// decimal keeps the amount exact, since base-ten values such as 0.1 have no exact binary
        /// double.
        /// </summary>
        [JsonProperty(PropertyName = "totalPrice")]
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// The only snake-case name in this class; payloads must use payer_identity exactly for the
        /// payer to bind.
        /// </summary>
        [JsonProperty(PropertyName = "payer_identity")]
        public Identity PayerIdentity { get; set; }

        [JsonProperty(PropertyName = "paymentProviderId")]
        public int PaymentProviderId { get; set; }

        /// <summary>
        /// A whole number of days, as the JSON name runtimeLengthDays states.
        /// </summary>
        [JsonProperty(PropertyName = "runtimeLengthDays")]
        public int RuntimeLength { get; set; }

        [JsonProperty(PropertyName = "runtimeOptionCustomIdentifier")]
        public string RuntimeOptionCustomIdentifier { get; set; }

        [JsonProperty(PropertyName = "productSku")]
        public string ProductSku { get; set; }
    }
}
