using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
[DebuggerNonUserCode]
internal sealed class ResourceImages
{
    private static ResourceManager resourceManager;
    private static CultureInfo culture;

    internal ResourceImages()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if ( object.ReferenceEquals( resourceManager, null ) )
        {
            resourceManager = new ResourceManager( "Core.Properties.Resources", typeof( ResourceImages ).Assembly );
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return culture;
    }

    internal static void SetCulture( CultureInfo value )
    {
        culture = value;
    }

    internal static Bitmap GetBitmapA()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapA", culture );
    }

    internal static Bitmap GetBitmapB()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapB", culture );
    }

    internal static Bitmap GetBitmapC()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapC", culture );
    }

    internal static Bitmap GetExpandBitmap()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapD", culture );
    }

    internal static Bitmap GetCollapseBitmap()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapE", culture );
    }

    internal static Bitmap GetErrorBitmap()
    {
        return (Bitmap)GetResourceManager().GetObject( "BitmapF", culture );
    }
}
