/*
 * Older reply envelope whose payload is limited to reference types. It carries a single Error
 * string that starts empty rather than null.
 */
namespace EvviRex.CommunityMarket.Core.Contracts.Legacy
{
    // ReSharper disable RedundantExtendsListEntry
    public class BaseResponse<T> where T : class
    {
        public T Response { get; set; }
        public string Error { get; set; } = "";
    }

    public class BaseResponse : BaseResponse<object>
    {
    }
    // ReSharper restore RedundantExtendsListEntry
}
