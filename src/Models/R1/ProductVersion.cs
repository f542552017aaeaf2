/*
 * One entry of a product's version list. Unlike most models here, its time and identifier use
 * snake-case JSON names.
 */
using System;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.Models.R1
{
    public class ProductVersion
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "time_created")]
        public DateTime TimeCreated { get; set; }

        [JsonProperty(PropertyName = "internal_identifier")]
        public string InternalIdentifier { get; set; }
    }
}
