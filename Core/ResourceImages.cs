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
            ResourceManager manager = new ResourceManager( "Core.Properties.Resources", typeof( ResourceImages ).Assembly );
            resourceManager = manager;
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
        object obj = GetResourceManager().GetObject( "BitmapA", culture );
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapB()
    {
        object obj = GetResourceManager().GetObject( "BitmapB", culture );
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapC()
    {
        object obj = GetResourceManager().GetObject( "BitmapC", culture );
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapD()
    {
        object obj = GetResourceManager().GetObject( "BitmapD", culture );
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapE()
    {
        object obj = GetResourceManager().GetObject( "BitmapE", culture );
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapF()
    {
        object obj = GetResourceManager().GetObject( "BitmapF", culture );
        return (Bitmap)obj;
    }
}
