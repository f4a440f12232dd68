namespace WelveLio.Common.ApplicationObjects.WebResources
{
    /// <summary>
    /// A JavaScript web resource.
    /// </summary>
    public class JavaScriptWebResource : MinifiableWebResourceBase
    {
    }

    /// <summary>
    /// A TypeScript file, published as the JavaScript web resource compiled from it.
    /// </summary>
    public class TypeScriptWebResource : MinifiableWebResourceBase
    {
    }

    /// <summary>
    /// A style sheet web resource.
    /// </summary>
    public class CssWebResource : MinifiableWebResourceBase
    {
    }

    public class HtmlWebResource : WebResourceFileBase
    {
    }

    public class XmlWebResource : WebResourceFileBase
    {
    }

    public class XslWebResource : WebResourceFileBase
    {
    }

    public class PngWebResource : WebResourceFileBase
    {
    }

    public class JpgWebResource : WebResourceFileBase
    {
    }

    public class GifWebResource : WebResourceFileBase
    {
    }

    public class IcoWebResource : WebResourceFileBase
    {
    }

    /// <summary>
    /// A Silverlight application (XAP) web resource.
    /// </summary>
    public class SilverlightWebResource : WebResourceFileBase
    {
    }

    /// <summary>
    /// A string resources (RESX) web resource.
    /// </summary>
    public class ResxWebResource : WebResourceFileBase
    {
    }
}
