/*
 * Reads a StreamingAssets file with WWW and blocks the caller in a spin loop until it finishes.
 */
using System.Text;
using UnityEngine;

namespace Utl {
    public class IO {
        public static WWW SyncReadStreamAsset(string filePathFromStreamingAssetsFolder) {
            StringBuilder sb = new StringBuilder();
            if (!Application.streamingAssetsPath.Contains("://")) {
                sb.Append("file://");
            }
            sb.Append(Application.streamingAssetsPath + "/" + filePathFromStreamingAssetsFolder);
            WWW www = new WWW(sb.ToString());
            while (!www.isDone) { }
            return www;
        }
    }
}
