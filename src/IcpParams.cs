/*
 * Carries the ICP status flag and permit as XML attributes.
 */
namespace psadumpschema
{
    public class IcpParams
    {
        [PSAXml( "status" )]
        public Types.CBoolean status;

        [PSAXml( "permit" )]
        public string permit;

        public IcpParams()
        {
        }
    }
}
