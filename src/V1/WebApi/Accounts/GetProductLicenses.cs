/*
 * Request for one user's licences to one product, with both identifiers required, and a reply
 * listing per-licence details. The list starts empty, so a user with no licences yields [] instead
 * of null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Accounts
{
    public class GetProductLicenses
    {
        public class RequestModel_r1
        {
            [Required] public string InternalUserIdentifier { get; set; }
            [Required] public string ProductSku { get; set; }
        }

        public class ResponseModel_r1
        {
            public List<ExternalLicenseInformation> Licenses { get; set; } = new List<ExternalLicenseInformation>();

            public class ExternalLicenseInformation
            {
                public string InternalUserIdentifier { get; set; }
                public DateTime From { get; set; }
                public DateTime Until { get; set; }
                public bool IsActive { get; set; }
                public string OrderIdentifier { get; set; }
                public string LicenseIdentifier { get; set; }
                public string LicenseKey { get; set; }

                /// <summary>
                /// True only when IsActive and the current UTC time lies within From..Until, both
                /// ends inclusive. With Until equal to the current instant it returns true, and one
                /// tick later false. DateTime comparison ignores Kind, so a local-time value is
                /// compared as if it were UTC.
                /// </summary>
                public bool IsValid() => DateTime.UtcNow >= From && DateTime.UtcNow <= Until && IsActive;
            }
        }
    }
}
