/*
 * Static pass-throughs to GLink's shared instance that open its home screen, a given article, or
 * an image post from a file path.
 */
using UnityEngine;
using System;

public class NaverPlug
{
    public static void ExecuteHome()
    {
        GLink.sharedInstance().executeHome();
    }

    public static void ExecuteArticle(int articleId)
    {
        GLink.sharedInstance().executeArticle(articleId);
    }

    public static void ExecuteArticlePostWithImage(String filePath)
    {
        GLink.sharedInstance().executeArticlePostWithImage(filePath);
    }
}
