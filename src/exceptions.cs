/*
 * Two internal exception types that carry only a message. Catching PSADumpSchemaException also
 * catches ObjectNotFoundException, which derives from it.
 */
using System;

namespace psadumpschema
{
    class PSADumpSchemaException: Exception
    {
        public PSADumpSchemaException(string message)
            :
            base(message)
        {
        }
    }

    class ObjectNotFoundException : PSADumpSchemaException
    {
        public ObjectNotFoundException(string message)
            :
            base(message)
        {
        }
    }
}
