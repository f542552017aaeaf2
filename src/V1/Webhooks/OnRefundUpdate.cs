/*
 * Payload of a refund or dispute update webhook, carrying the affected order and licence.
 * UpdateReasonId has no string enum converter applied, so Newtonsoft.Json writes and reads it as
 * the enum's integer value.
 */
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.Webhooks
{
    public class OnRefundUpdate
    {
        [JsonProperty(PropertyName = "order")]
        public Order Order { get; set; }

        [JsonProperty(PropertyName = "license")]
        public License License { get; set; }

        /// <summary>
        /// Refund update reason.
        /// <see cref="OrderUpdateReason"/> for more information.
        /// </summary>
        [JsonProperty(PropertyName = "updateReasonId")]
        public OrderUpdateReason UpdateReasonId { get; set; }
    }
}
