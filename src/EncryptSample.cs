/*
 * Holds a static Do method whose body is empty, so calling it does nothing.
 */
using UnityEngine;

public static class EncryptSample
{
	public static void Do()
	{
	}
}
