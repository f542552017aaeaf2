/*
 * Webhook payload for a completed purchase, pairing the order with its licence under the JSON
 * names order and license.
 */
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.Webhooks.Events
{
    public class OnPurchaseCompleted
    {
        [JsonProperty(PropertyName = "order")]
        public Order Order { get; set; }

        [JsonProperty(PropertyName = "license")]
        public License License { get; set; }
    }
}
