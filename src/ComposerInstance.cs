/*
 * Holds a single path value for a composer instance, tagged for dump serialization.
 */
namespace psadumpschema
{    
    public class ComposerInstance
    {
        [PSAXml]
        public string path;
    }
}
