/*
 * Coroutine yield that logs when created and resumes on the first frame the right mouse button is
 * pressed.
 */
using UnityEngine;


public class WaitForMouseDown : CustomYieldInstruction
{
    public WaitForMouseDown()
    {
        Debug.Log("Waiting for Mouse right button down");
    }

    public override bool keepWaiting
    {
        get
        {
            bool result = !Input.GetMouseButtonDown(1);
            return result;
        }
    }
}
