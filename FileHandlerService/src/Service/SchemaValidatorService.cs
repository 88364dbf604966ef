/*
 * Schema validation always reports success, so the gate in FileCompare depends only on the group
 * lists.
 */
using System.Xml.Schema;
using FileHandlerService.Interface;

namespace FileHandlerService.Service
{
    public class SchemaValidatorService : ISchemaValidatorService
    {
        public bool ValidateSchemaAsync()
        {
            return true;
        }
    }
}
