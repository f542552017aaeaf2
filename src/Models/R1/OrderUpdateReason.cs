/*
 * Explicit member values fix the integers sent in webhooks, so reordering members keeps the wire
 * format.
 */
namespace EvviRex.CommunityMarket.Core.Contracts.Models.R1
{
    /// <summary>
    /// Defines the reason why a refund update happened.
    /// </summary>
    public enum OrderUpdateReason : int
    {
        DisputeOpened = 0,
        DisputeClosed = 1,
        Refunded = 2,
        RefundReversal = 3
    }
}
