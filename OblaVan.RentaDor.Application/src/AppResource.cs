// The program's resource class over app/AppResource.resx, embedded in the program as
// AppResource.resources (the same texts and images Utils.GetApplicationResourceString/Image read).
using System.Drawing;
using System.Resources;

internal class AppResource
{
    private static ResourceManager resourceManager;

    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager("AppResource", typeof(AppResource).Assembly);
            }
            return resourceManager;
        }
    }

    internal static Bitmap Shopping_Cart
    {
        get { return (Bitmap)ResourceManager.GetObject("Shopping_Cart"); }
    }
}
