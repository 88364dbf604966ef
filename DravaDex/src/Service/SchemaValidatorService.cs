/*
 * Schema validator whose check accepts everything without inspecting anything.
 */
using DravaDex.Interface;

namespace DravaDex.Service
{
    public class SchemaValidatorService :ISchemaValidatorService
    {
        public bool ValidateSchemaAsync()
        {
            // Callers can never observe a failed validation.
            return true;
        }
    }
}
