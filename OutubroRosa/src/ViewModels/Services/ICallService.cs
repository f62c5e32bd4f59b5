/*
 * Declares a single operation that takes a phone number string to call.
 */
namespace OutubroRosa.ViewModels.Services
{
    public interface ICallService
    {
        void CallTo(string phoneNumber);
    }
}
