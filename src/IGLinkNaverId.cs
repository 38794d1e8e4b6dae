/*
 * Contract to initialize with client credentials, log in and out, and fetch a profile.
 */
using UnityEngine;

public interface IGLinkNaverId
{
	void init(string clientId, string clientSecret);
	void login();
	void logout();
	bool isLogin();
	void getProfile();
}
