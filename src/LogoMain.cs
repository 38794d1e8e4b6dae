/*
 * Holds G.IsLogoWait true, which SceneStarter's Start polls, across two half-second waits around
 * appending the MainScene UI scene, then clears it and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System;

public class LogoMain : UnityEngine.MonoBehaviour 
{
    // Use this for initialization
    IEnumerator Start()
    {
        G.IsLogoWait = true;


        yield return Wait.Seconds(0.5f);


        yield return null;
        yield return null;
        yield return null;


        G.LogoToForemostUISceneChangeTime = DateTime.Now;
        TORTEVIO.App.Act.AppendScene(TORTEVIO.Scene.K.MainScene.UI);

        yield return Wait.Seconds(0.5f);
        G.IsLogoWait = false;


        GameObject.Destroy(this.gameObject);
        yield break;
    }



}
