// Stands in for the Naver Cafe SDK for Unity (IGLink and its Android implementation GLinkAndroid; an SDK
// that can't be had here; src holds GLink, GLinkConfig, the other IGLink* interfaces and NaverPlug).
// Only the members the game's code calls. The SDK shows the game's Naver cafe inside the app; here the
// cafe pages are opened as URLs (Application.OpenURL, which the host reports) for the cafe GLinkConfig
// names. No cafe widget is drawn here.
using UnityEngine;

public interface IGLink
{
    void executeHome();
    void executeArticle(int articleId);
    void executeArticlePostWithImage(string filePath);
    void stopWidget();
    void setShowWidgetWhenUnloadSDK(bool isShowWidget);
}

public class GLinkAndroid : IGLink
{
    static string CafeUrl { get { return "https://m.cafe.naver.com/ca-fe/web/cafes/" + GLinkConfig.CafeId; } }

    public void executeHome()
    {
        Application.OpenURL(CafeUrl);
    }

    public void executeArticle(int articleId)
    {
        Application.OpenURL(CafeUrl + "/articles/" + articleId);
    }

    // Opens the cafe's new-post page; the image cannot be handed over to a browser.
    public void executeArticlePostWithImage(string filePath)
    {
        Application.OpenURL(CafeUrl + "/articles/write");
    }

    public void stopWidget()
    {
    }

    public void setShowWidgetWhenUnloadSDK(bool isShowWidget)
    {
    }
}
