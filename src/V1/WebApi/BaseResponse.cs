/*
 * Envelope for V1 web API replies: a typed payload under response and Error entries under errors.
 * Errors starts as an empty list, so a reply with no errors serializes errors as [] and callers
 * can check Count without a null test.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvviRex.CommunityMarket.Core.Contracts.V1.WebApi
{
    public class BaseResponse<T>
    {
        [JsonProperty(PropertyName = "response")]
        public T Response { get; set; }

        [JsonProperty("errors")]
        public List<Error> Errors { get; set; } = new List<Error>();
    }

    /// <summary>
    /// Non-generic form for replies whose payload has no fixed type.
    /// </summary>
    public class BaseResponse : BaseResponse<object>
    {
    }

    public class Error
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Unlike Errors, this starts null and is written as null when unset.
        /// </summary>
        [JsonProperty(PropertyName = "details")]
        public List<KeyValuePair<string, string>> Details { get; set; }
    }
}
