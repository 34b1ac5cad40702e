/*
 * Contract for fetching a user's public data asynchronously by identifier.
 */
using System.Threading.Tasks;

namespace Logic.UserPhotoFetchers
{
    public interface IUserPhotoFetcherCommand<T>
    {
        Task<T> GetPublicUserData(string userIdentifier);
    }
}
