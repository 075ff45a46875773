using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal sealed class AppResources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal AppResources()
    { }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            ResourceManager temp = new ResourceManager("Obrivel.FacebookRepository.Resources", typeof(AppResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static CultureInfo GetCulture()
    { return resourceCulture; }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static void SetCulture(CultureInfo value)
    { resourceCulture = value; }

    internal static System.Drawing.Bitmap GetImage1()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902892), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage2()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902875), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage3()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902833), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage4()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902819), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage5()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902813), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage6()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590903034), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage7()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590903019), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage8()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902992), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage9()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902957), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage10()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590902928), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage11()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906710), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage12()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906692), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText1()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906661), resourceCulture); 
    }

    internal static System.String GetText2()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906642), resourceCulture); 
    }

    internal static System.String GetText3()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906639), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage13()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906855), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText4()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906860), resourceCulture); 
    }

    internal static System.String GetText5()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906823), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage14()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906811), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage15()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906770), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage16()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906485), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage17()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906465), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage18()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906438), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage19()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906419), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage20()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906413), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage21()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906376), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage22()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906615), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage23()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906581), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage24()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906548), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage25()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906529), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage26()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906513), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText6()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906512), resourceCulture); 
    }

    internal static System.String GetText7()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906215), resourceCulture); 
    }

    internal static System.String GetText8()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906204), resourceCulture); 
    }

    internal static System.String GetText9()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906170), resourceCulture); 
    }

    internal static System.String GetText10()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906129), resourceCulture); 
    }

    internal static System.String GetText11()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906363), resourceCulture); 
    }

    internal static System.String GetText12()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906334), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage27()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906294), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage28()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906273), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage29()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906260), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage30()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906256), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage31()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905959), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText13()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905950), resourceCulture); 
    }

    internal static System.String GetText14()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905906), resourceCulture); 
    }

    internal static System.String GetText15()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905888), resourceCulture); 
    }

    internal static System.String GetText16()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906088), resourceCulture); 
    }

    internal static System.String GetText17()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590906074), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage32()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906057), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage33()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590906025), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage34()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905986), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage35()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905703), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage36()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905666), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage37()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905635), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText18()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905848), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage38()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905839), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage39()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905823), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Icon GetIcon1()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905806), resourceCulture); 
        return ((System.Drawing.Icon)(obj)); 
    }

    internal static System.Drawing.Icon GetIcon2()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905785), resourceCulture); 
        return ((System.Drawing.Icon)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage40()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905749), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText19()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905753), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage41()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905740), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage42()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905465), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText20()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905429), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage43()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905422), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage44()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905406), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText21()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905387), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage45()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905345), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage46()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905599), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText22()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905577), resourceCulture); 
    }

    internal static System.String GetText23()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905544), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage47()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905528), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage48()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905489), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage49()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905190), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage50()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905175), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage51()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905159), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage52()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905144), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText24()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905134), resourceCulture); 
    }

    internal static System.String GetText25()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905334), resourceCulture); 
    }

    internal static System.String GetText26()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905312), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage53()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905290), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage54()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905255), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage55()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905243), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage56()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590905225), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage57()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904954), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage58()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904924), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage59()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904878), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage60()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904837), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText27()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905083), resourceCulture); 
    }

    internal static System.String GetText28()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905049), resourceCulture); 
    }

    internal static System.String GetText29()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590905023), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage61()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904977), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage62()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590904973), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage63()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590908776), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText30()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590908763), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage64()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590908728), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage65()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590908706), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.String GetText31()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590908703), resourceCulture); 
    }

    internal static System.String GetText32()
    { 
        return GetResourceManager().GetString(StringResolver.ResolveString(-1590908924), resourceCulture); 
    }

    internal static System.Drawing.Bitmap GetImage66()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590908892), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }

    internal static System.Drawing.Bitmap GetImage67()
    { 
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(-1590908854), resourceCulture); 
        return ((System.Drawing.Bitmap)(obj)); 
    }
    private static System.Drawing.Bitmap GetBitmap(string name)
    { return ((System.Drawing.Bitmap)(GetResourceManager().GetObject(name, resourceCulture))); }

    private static System.Drawing.Icon GetIcon(string name)
    { return ((System.Drawing.Icon)(GetResourceManager().GetObject(name, resourceCulture))); }

    private static string GetString(string name)
    { return GetResourceManager().GetString(name, resourceCulture); }

    internal static System.Drawing.Bitmap AddButtonBackground { get { return GetBitmap("AddButtonBackground"); } }

    internal static System.Drawing.Bitmap AddSource32 { get { return GetBitmap("AddSource32"); } }

    internal static string ApplicationName { get { return GetString("ApplicationName"); } }

    internal static string caption1 { get { return GetString("caption1"); } }

    internal static string lbString23 { get { return GetString("lbString23"); } }

    internal static string lbString42 { get { return GetString("lbString42"); } }

    internal static System.Drawing.Bitmap AddRowHoverImage() { return GetBitmap("AddRowHoverImage"); }

    internal static System.Drawing.Bitmap AddRowImage() { return GetBitmap("AddRowImage"); }

    internal static string AsteriskedProductName() { return GetString("AsteriskedProductName"); }

    internal static System.Drawing.Bitmap DeleteIcon() { return GetBitmap("DeleteIcon"); }

    internal static System.Drawing.Bitmap DeleteIconBack() { return GetBitmap("DeleteIconBack"); }

    internal static System.Drawing.Icon GetApplicationIcon() { return GetIcon("ApplicationIcon"); }

    internal static System.Drawing.Bitmap GetDownHoverImage() { return GetBitmap("DownHoverImage"); }

    internal static System.Drawing.Bitmap GetDownImage() { return GetBitmap("DownImage"); }

    internal static string GetEvaluationText() { return GetString("EvaluationText"); }

    internal static string GetFolderBrowserDescription() { return GetString("FolderBrowserDescription"); }

    internal static string GetLicensedToFormat() { return GetString("LicensedToFormat"); }

    internal static System.Drawing.Bitmap GetLogoImage() { return GetBitmap("LogoImage"); }

    internal static System.Drawing.Icon GetOptionsIcon() { return GetIcon("OptionsIcon"); }

    internal static string GetTrialDaysFormat() { return GetString("TrialDaysFormat"); }

    internal static string GetTrialExpiredText() { return GetString("TrialExpiredText"); }

    internal static System.Drawing.Bitmap InfoImage() { return GetBitmap("InfoImage"); }

    internal static System.Drawing.Bitmap MoveDownHoverImage() { return GetBitmap("MoveDownHoverImage"); }

    internal static System.Drawing.Bitmap MoveUpHoverImage() { return GetBitmap("MoveUpHoverImage"); }

    internal static string NewPatternInitialName() { return GetString("NewPatternInitialName"); }

    internal static System.Drawing.Bitmap RemoveRowHoverImage() { return GetBitmap("RemoveRowHoverImage"); }

    internal static System.Drawing.Bitmap RemoveRowImage() { return GetBitmap("RemoveRowImage"); }

    internal static string RemoveTitle() { return GetString("RemoveTitle"); }
}
