[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class AppResources
{

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal AppResources()
    {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelnoTro.Resources", typeof(AppResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static System.Drawing.Bitmap GetShapeBitmap()
    {
        object obj = GetResourceManager().GetObject("shape", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetHelpImageBitmap()
    {
        object obj = GetResourceManager().GetObject("shape_43", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetAboutImageBitmap()
    {
        object obj = GetResourceManager().GetObject("shape_45", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
