/*
 * Public status check of a licence by key, with two reply shapes. r1 reports existence, validity,
 * product SKU and latest public version name. r2 drops Exists and adds an optional validity
 * window. No JSON names are set, so every property serializes under its C# name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Licenses
{
    public class GetLicensePublicStatus
    {
        public class RequestModel_r1
        {
            [Required]
            public string Key { get; set; }

            public bool NoNull { get; set; }
        }

        public class ResponseModel_r1
        {
            public bool Exists { get; set; }
            public string Key { get; set; }
            public bool IsValid { get; set; }
            public string ProductSku { get; set; }
            public string LatestPublicVersionName { get; set; }
        }
        
        public class ResponseModel_r2
        {
            public string Key { get; set; }
            public bool IsValid { get; set; }
            public string ForProductSku { get; set; }
            /// <summary>
            /// Nullable, unlike the License model's dates, so either end of the window can be
            /// absent and sent as null.
            /// </summary>
            public DateTime? From { get; set; }
            public DateTime? Until { get; set; }
            public string LastPublicVersion { get; set; }
        }
    }
}
