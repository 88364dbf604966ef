/*
 * Implements the schema validator interface with a check that always returns true.
 */
using AlveTro.Interface;

namespace AlveTro.Service
{
    public class SchemaValidatorService : ISchemaValidatorService
    {
        public bool ValidateSchemaAsync()
        {
            return true;
        }
    }
}
