/*
 * Signs a user in or registers one with the data given; AuthorisationWork throws when the service
 * refuses. IsAuthorisation tells whether a sign-in is stored.
 */
namespace rentaDor.Abstractions
{
    public interface IRegistrationWork<T>
    {
        void AuthorisationWork(T data);

        bool IsAuthorisation();
    }
}
