/*
 * Choices for how form data is encoded, from automatic to Unity.
 */
using BestHTTP.Extensions;

namespace BestHTTP.Forms
{
    public enum HTTPFormUsage
    {
        Automatic,
        UrlEncoded,
        Multipart,
        RawJSon,
		Unity
    }
}
