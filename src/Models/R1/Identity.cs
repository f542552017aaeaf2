/*
 * Profile of an account holder, used for token sign-in replies and order payers. Properties map to
 * camel-case JSON, except CountryCode, which is read and written as countryCode3Letter.
 */
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.Models.R1
{
    public class Identity
    {
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Stays false when the field is absent from incoming JSON.
        /// </summary>
        [JsonProperty(PropertyName = "isEmailVerified")]
        public bool IsEmailVerified { get; set; }

        [JsonProperty(PropertyName = "countryCode3Letter")]
        public string CountryCode { get; set; }
    }
}
