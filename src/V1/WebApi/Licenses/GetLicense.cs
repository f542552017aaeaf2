/*
 * Looks up a licence by key. The request requires Key, and with no JSON name overrides both shapes
 * serialize under their C# property names.
 */
using System.ComponentModel.DataAnnotations;
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Licenses
{
    public class GetLicense
    {
        public class RequestModel_r1
        {
            [Required]
            public string Key { get; set; }
        }

        public class ResponseModel_r1
        {
            public License License { get; set; }
        }
    }
}
