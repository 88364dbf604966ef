/*
 * Declares a parameterless schema validation that returns a boolean result.
 */
namespace DravaDex.Interface
{
    public interface ISchemaValidatorService
    {
        bool ValidateSchemaAsync();
    }
}
