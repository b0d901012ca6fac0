/*
 * Contract for checking a string value and exposing a message about the outcome.
 */
namespace Validation
{
    public interface IValidator
    {
        string ErrorMessage { get; }

        bool IsValid(string parameterValue);
    }
}
