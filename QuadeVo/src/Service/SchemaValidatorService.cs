/*
 * Implements ISchemaValidatorService; the validation method takes no input and always returns
 * true.
 */
using QuadeVo.Interface;

namespace QuadeVo.Service
{
    public class SchemaValidatorService : ISchemaValidatorService
    {
        public bool ValidateSchemaAsync()
        {
            return true;
        }
    }
}
