/*
 * Pins the JSON shapes and validation rules of the V1 web API, legacy and webhook contracts with
 * xUnit facts and theories. Most tests round-trip a model through Newtonsoft.Json and compare
 * exact strings, so property names, casing, order and null handling are all part of what is
 * checked. Request models are judged only through IsValidRequest, which runs DataAnnotations
 * validation and throws the failure list away. The last theory builds a License and a
 * GetProductLicenses licence entry from the same inputs and expects both IsValid methods to give
 * the same answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using EvviRex.CommunityMarket.Core.Contracts.Models.R1;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Accounts;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Authentication;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Discounts;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.Licenses;
using EvviRex.CommunityMarket.Core.Contracts.V1.WebApi.ProductVersions;
using EvviRex.CommunityMarket.Core.Contracts.V1.Webhooks;
using EvviRex.CommunityMarket.Core.Contracts.V1.Webhooks.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvviRex.CommunityMarket.Core.Contracts.Tests
{
    public class ContractsTests
    {
        /// <summary>
        /// Passing true for validateAllProperties makes range and other property attributes count;
        /// with false, DataAnnotations would check only Required ones.
        /// </summary>
        private static bool IsValidRequest(object request) =>
            Validator.TryValidateObject(request, new ValidationContext(request), new List<ValidationResult>(), true);

        [Fact]
        public void V1EnvelopeWritesResponseAndErrorsAndReadsAnyPayload()
        {
            // A new envelope writes its errors as an empty array, not null, so callers can iterate
            // it without a null check.
            Assert.Equal("{\"response\":7,\"errors\":[]}", JsonConvert.SerializeObject(new BaseResponse<int> { Response = 7 }));
            // Details is written as an explicit null when unset, so the error object always
            // carries all three keys.
            Assert.Equal("{\"code\":\"c\",\"description\":\"d\",\"details\":null}",
                JsonConvert.SerializeObject(new Error { Code = "c", Description = "d" }));

            // The non-generic envelope keeps an arbitrary response as a JObject, hence the cast
            // below, and reads details as Key/Value pairs.
            var reply = JsonConvert.DeserializeObject<BaseResponse>(
                "{\"response\":{\"a\":1},\"errors\":[{\"code\":\"c\",\"details\":[{\"Key\":\"k\",\"Value\":\"v\"}]}]}");
            Assert.Equal(1, (int)((JObject)reply.Response)["a"]);
            Assert.Equal("v", reply.Errors.Single().Details.Single().Value);
        }

        [Fact]
        public void LegacyEnvelopeStartsWithAnEmptyError()
        {
            // The legacy envelope uses capitalised names, and the test expects Error to start
            // empty rather than null.
            Assert.Equal("{\"Response\":null,\"Error\":\"\"}", JsonConvert.SerializeObject(new Legacy.BaseResponse()));
        }

        [Fact]
        public void AuthenticateTokenRefusesAnEmptyTokenAndMapsTheIdentity()
        {
            // An empty string is refused just like a missing token.
            Assert.False(IsValidRequest(new AuthenticateToken.RequestModel_r1 { Token = "" }));

            // The identity binds from authenticatedIdentity and the country from
            // countryCode3Letter; an absent email flag stays false.
            var reply = JsonConvert.DeserializeObject<AuthenticateToken.ResponseModel_r1>(
                "{\"authenticatedIdentity\":{\"identifier\":\"u1\",\"countryCode3Letter\":\"DEU\"}}");
            Assert.Equal("DEU", reply.Identity.CountryCode);
            Assert.False(reply.Identity.IsEmailVerified);
            // Serialising writes the identity back under the same wire name it was read from.
            Assert.Contains("{\"authenticatedIdentity\":{\"identifier\":\"u1\",", JsonConvert.SerializeObject(reply));
        }

        [Fact]
        public void ProductLicensesReplyListsNoLicensesAsEmpty()
        {
            Assert.True(IsValidRequest(new GetProductLicenses.RequestModel_r1 { InternalUserIdentifier = "u1", ProductSku = "sku" }));
            // A fresh reply writes Licenses under its property name as an empty list, not null.
            Assert.Equal("{\"Licenses\":[]}", JsonConvert.SerializeObject(new GetProductLicenses.ResponseModel_r1()));
        }

        [Fact]
        public void CreateDiscountRepliesWithTheCode()
        {
            Assert.Equal("SAVE25", JsonConvert.DeserializeObject<CreateDiscount.ResponseModel_r1>("{\"code\":\"SAVE25\"}").Code);
        }

        [Fact]
        public void GetLicenseWritesTheLicenseUnderItsJsonNamesWithoutIsValid()
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(
                new GetLicense.ResponseModel_r1 { License = new License { IssuedTo = "u1", KeyIdentifier = "K" } }));
            var license = (JObject)json["License"];
            // The sequence comparison fixes both the names and their order; IssuedTo travels as
            // issuedToIdentifier and IsValid, being a method, is never written.
            Assert.Equal(new[] { "productSku", "issuedToIdentifier", "validFrom", "validUntil", "isPermanent", "keyIdentifier", "isActive" },
                license.Properties().Select(p => p.Name));
        }

        [Fact]
        public void PublicStatusRepliesUseTheirPropertyNamesAndR2LeavesTheWindowNull()
        {
            // R1 writes its properties under their C# names, with no camelCase mapping.
            Assert.Equal("{\"Exists\":true,\"Key\":\"K\",\"IsValid\":true,\"ProductSku\":\"sku\",\"LatestPublicVersionName\":\"1.0\"}",
                JsonConvert.SerializeObject(new GetLicensePublicStatus.ResponseModel_r1
                    { Exists = true, Key = "K", IsValid = true, ProductSku = "sku", LatestPublicVersionName = "1.0" }));
            // Only Key is set here, so the expected string shows the r2 defaults: IsValid false
            // and every other field null.
            Assert.Equal("{\"Key\":\"K\",\"IsValid\":false,\"ForProductSku\":null,\"From\":null,\"Until\":null,\"LastPublicVersion\":null}",
                JsonConvert.SerializeObject(new GetLicensePublicStatus.ResponseModel_r2 { Key = "K" }));
        }

        [Fact]
        public void ProductVersionsReadFromVersions()
        {
            // Version fields use snake_case names, and the versions array fills ProductVersions.
            var reply = JsonConvert.DeserializeObject<GetProductVersions.ResponseModel_r1>(
                "{\"versions\":[{\"name\":\"1.0\",\"time_created\":\"2026-01-02T00:00:00Z\",\"internal_identifier\":\"v1\"}]}");
            var version = Assert.Single(reply.ProductVersions);
            Assert.Equal("1.0", version.Name);
            // DateTime equality compares ticks only, so the Kind given to the parsed UTC value
            // does not affect this check.
            Assert.Equal(new DateTime(2026, 1, 2), version.TimeCreated);
            Assert.Equal("v1", version.InternalIdentifier);
        }

        [Fact]
        public void PurchaseCompletedBindsOrderAndLicense()
        {
            // Order and license bind from camelCase names, except payer_identity, and
            // runtimeLengthDays fills RuntimeLength.
            var payload = JsonConvert.DeserializeObject<OnPurchaseCompleted>(
                "{\"order\":{\"identifier\":\"o1\",\"totalPrice\":0.1,\"runtimeLengthDays\":30,\"payer_identity\":{\"email\":\"a@b.c\"}}," +
                "\"license\":{\"keyIdentifier\":\"K\",\"issuedToIdentifier\":\"u1\"}}");
            Assert.Equal(0.1m, payload.Order.TotalPrice);
            Assert.Equal(30, payload.Order.RuntimeLength);
            Assert.Equal("a@b.c", payload.Order.PayerIdentity.Email);
            Assert.Equal("u1", payload.License.IssuedTo);
            // TotalPrice is a decimal, so 0.1 is written back exactly as 0.1 with no binary
            // rounding digits.
            Assert.Contains("\"totalPrice\":0.1,", JsonConvert.SerializeObject(payload));
        }

        [Fact]
        public void RefundUpdateReasonTravelsAsItsInteger()
        {
            // The reason travels as its integer, both ways: 2 reads as Refunded and RefundReversal
            // writes as 3.
            Assert.Equal(OrderUpdateReason.Refunded, JsonConvert.DeserializeObject<OnRefundUpdate>("{\"updateReasonId\":2}").UpdateReasonId);
            Assert.Contains("\"updateReasonId\":3}",
                JsonConvert.SerializeObject(new OnRefundUpdate { UpdateReasonId = OrderUpdateReason.RefundReversal }));
        }

        /// <summary>
        /// Each model lacks one required value; GetProductLicenses appears twice so that each of
        /// its two identifiers is shown to be required on its own, and the public status request is
        /// refused with NoNull set and Key unset.
        /// </summary>
        public static TheoryData<object> RequestsMissingARequiredField => new TheoryData<object>
        {
            new AuthenticateToken.RequestModel_r1(),
            new GetProductLicenses.RequestModel_r1 { ProductSku = "sku" },
            new GetProductLicenses.RequestModel_r1 { InternalUserIdentifier = "u1" },
            new GetLicense.RequestModel_r1(),
            new GetLicensePublicStatus.RequestModel_r1 { NoNull = true },
            new GetProductVersions.RequestModel_r1(),
        };

        [Theory]
        [MemberData(nameof(RequestsMissingARequiredField))]
        public void RequestMissingARequiredFieldIsRefused(object request) => Assert.False(IsValidRequest(request));

        /// <summary>
        /// The cases walk the edges: TimesUseable passes at 1 and 10000 but not at 0 or 10001;
        /// PercentageOff fails at 0.5, 100.5 and 150 yet passes at 100; TotalOff fails at 0, 500.5
        /// and 501 yet passes at 500; leaving both null is allowed.
        /// </summary>
        [Theory]
        [InlineData(0, null, null, false)]
        [InlineData(10001, null, null, false)]
        [InlineData(1, null, null, true)]
        [InlineData(10000, 100.0, 500.0, true)]
        [InlineData(5, 0.5, null, false)]
        [InlineData(5, 150.0, null, false)]
        [InlineData(5, 100.5, null, false)]
        [InlineData(5, null, 0.0, false)]
        [InlineData(5, null, 501.0, false)]
        [InlineData(5, null, 500.5, false)]
        public void DiscountRequestKeepsItsRanges(int timesUseable, double? percentageOff, double? totalOff, bool valid)
        {
            // Attribute arguments cannot be decimal, so TotalOff arrives as a double and is cast
            // here.
            var request = new CreateDiscount.RequestModel_r1
                { TimesUseable = timesUseable, PercentageOff = percentageOff, TotalOff = (decimal?)totalOff };
            Assert.Equal(valid, IsValidRequest(request));
        }

        /// <summary>
        /// Only an active licence whose window spans now passes; a window wholly in the future or
        /// the past fails even with IsPermanent true, so the window is still checked.
        /// </summary>
        [Theory]
        [InlineData(true, -1, 1, true)]
        [InlineData(false, -1, 1, false)]
        [InlineData(true, 1, 2, false)]
        [InlineData(true, -2, -1, false)]
        public void IsValidNeedsActiveAndNowWithinTheWindow(bool isActive, int fromDays, int untilDays, bool valid)
        {
            // Reading the clock once gives both objects the same window, and the one-day margins
            // keep the result stable while IsValid runs slightly later.
            var now = DateTime.UtcNow;
            var license = new License { IsActive = isActive, IsPermanent = true, ValidFrom = now.AddDays(fromDays), ValidUntil = now.AddDays(untilDays) };
            var information = new GetProductLicenses.ResponseModel_r1.ExternalLicenseInformation
                { IsActive = isActive, From = now.AddDays(fromDays), Until = now.AddDays(untilDays) };
            Assert.Equal(valid, license.IsValid());
            Assert.Equal(valid, information.IsValid());
        }
    }
}
