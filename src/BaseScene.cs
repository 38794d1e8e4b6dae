/*
 * Base for scene root objects. A subclass calls BaseStart with its scene id. BaseStart deactivates
 * an extra camera and EventSystem, sets drag thresholds, runs the subclass's Init coroutine and
 * then signals completion with that id.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class BaseScene : MonoBehaviour
{
    const float inchToCm = 2.54f;
    float dragThresholdCM = 0.33f;


    private T.Scene _scene;
    public T.Scene Scene
    {
        get
        {
            return _scene;
        }
    }

    private IEnumerator BaseInit()
    {
        yield return StartCoroutine(Init());
        // _scene is assigned in BaseStart before this coroutine is started, so the completion
        // signal carries the right scene.
        Api.Process.SendSignal(Utl.String.SceneInitComplete(_scene));
    }
    protected void BaseStart(T.Scene scene)
    {
        var cameraObject = FindObjectsOfType<Camera>();
        if (1 < cameraObject.Length) // 씬의 카메라는 제거 한다.
        {
            var camera = cameraObject[cameraObject.Length - 1] as Camera;
            camera.gameObject.SetActive(false);
        }

        var eventSystemObject = GameObject.FindGameObjectsWithTag(T.Unity.Tags.EventSystem.ToString());
        // 새로생긴 EventSystemObject의 PixelDragThreshold을 설정 (테그는 없으므로 별 이상없음)
        for (int i = 0; i < eventSystemObject.Length; ++i)
        {
            var eventSystem = eventSystemObject[i].GetComponent<UnityEngine.EventSystems.EventSystem>();
            // Converts 0.33 cm to pixels: at 320 dpi, 0.33 × 320 / 2.54 ≈ 41.6, truncated to 41.
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }

        if (1 < eventSystemObject.Length) // 씬의 이벤트 시스템은 제거 한다.
        {
            var es = eventSystemObject[eventSystemObject.Length - 1];
            es.gameObject.SetActive(false);
        }
            
        _scene = scene;

        StartCoroutine(BaseInit());
    }

    protected abstract IEnumerator Init();
}
