/*
 * Contract with two calls that start and stop recording.
 */
using UnityEngine;

public interface IGLinkRecord {
    void startRecord();
    void stopRecord();
}
