/*
 * Exchanges a required token for the identity it authenticates. The reply sends that Identity
 * under authenticatedIdentity rather than its property name.
 */
using System.ComponentModel.DataAnnotations;
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Authentication
{
    public class AuthenticateToken
    {
        public class RequestModel_r1
        {
            [Required]
            public string Token { get; set; }
        }

        public class ResponseModel_r1
        {
            [JsonProperty(PropertyName = "authenticatedIdentity")]
            public Identity Identity { get; set; }
        }
    }
}
