/*
 * Answers a public licence status request from a purchase-completed webhook payload, as a back end
 * would: dotnet run --project examples/LicenseStatus -- <purchase payload .json> <licence key>
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Licenses;
using EvviRex.CommunityMarket.Core.Contracts.V1.Webhooks.Events;
using Newtonsoft.Json;

// The payload path comes from the first argument; run with no arguments, args[0] throws before
// anything is printed.
var purchase = JsonConvert.DeserializeObject<OnPurchaseCompleted>(File.ReadAllText(args[0]));
// ElementAtOrDefault leaves Key null when no second argument is given, so a missing key is left to
// validation instead of throwing.
var request = new GetLicensePublicStatus.RequestModel_r1 { Key = args.ElementAtOrDefault(1) };
var reply = new BaseResponse<GetLicensePublicStatus.ResponseModel_r1>();
var failures = new List<ValidationResult>();

if (Validator.TryValidateObject(request, new ValidationContext(request), failures, validateAllProperties: true))
{
    var license = purchase.License;
    // A licence counts only when the payload has one and its KeyIdentifier equals the requested
    // key exactly, case included; the null check also guards IsValid and ProductSku below, which
    // short-circuit when exists is false.
    var exists = license != null && license.KeyIdentifier == request.Key;
    reply.Response = new GetLicensePublicStatus.ResponseModel_r1
    {
        Exists = exists,
        Key = request.Key,
        IsValid = exists && license.IsValid(),
        ProductSku = exists ? license.ProductSku : null
    };
}
else
{
    // Each failure becomes one Error whose Code joins the failing member names with commas, so
    // ["Key"] gives "Key"; Response stays unset in this branch.
    reply.Errors.AddRange(failures.Select(failure =>
        new Error { Code = string.Join(",", failure.MemberNames), Description = failure.ErrorMessage }));
}

Console.WriteLine(JsonConvert.SerializeObject(reply, Formatting.Indented));
