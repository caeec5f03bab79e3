/*
 * Supplies the base loader with an IOSFacebook component, adding one through FBComponentFactory
 * when absent.
 */
using FB;

namespace Facebook
{
    public class IOSFacebookLoader : CompiledFacebookLoader
    {
        protected override IFacebook fb
        {
            get
            {
                return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
            }
        }
    }
}
