/*
 * Licence record used in webhooks and licence lookups, with camel-case JSON names. IssuedTo maps
 * to issuedToIdentifier, and being a method, IsValid is never serialized.
 */
using System;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.Models.R1
{
    public class License
    {
        [JsonProperty(PropertyName = "productSku")]
        public string ProductSku { get; set; }

        [JsonProperty(PropertyName = "issuedToIdentifier")]
        public string IssuedTo { get; set; }

        [JsonProperty(PropertyName = "validFrom")]
        public DateTime ValidFrom { get; set; }

        [JsonProperty(PropertyName = "validUntil")]
        public DateTime ValidUntil { get; set; }

        [JsonProperty(PropertyName = "isPermanent")]
        public bool IsPermanent { get; set; }

        [JsonProperty(PropertyName = "keyIdentifier")]
        public string KeyIdentifier { get; set; }

        [JsonProperty(PropertyName = "isActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// True only when IsActive and the current UTC time lies within ValidFrom..ValidUntil, both
        /// ends inclusive. IsPermanent is not consulted here, so a permanent licence still returns
        /// false once ValidUntil has passed.
        /// </summary>
        public bool IsValid() => DateTime.UtcNow >= ValidFrom && DateTime.UtcNow <= ValidUntil && IsActive;
    }
}
