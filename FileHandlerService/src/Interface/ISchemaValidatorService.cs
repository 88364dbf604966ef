/*
 * Contract for a parameterless validation check that returns a boolean result.
 */
namespace FileHandlerService.Interface
{
    public interface ISchemaValidatorService
    {
        bool ValidateSchemaAsync();
    }
}
