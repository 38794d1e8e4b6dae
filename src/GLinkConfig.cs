/*
 * Compile-time constants: login client id and secret, two numeric identifiers, a consumer key and
 * a two-letter language code.
 */
using UnityEngine;

static class GLinkConfig //게임당 1회, 게임개발자에 의하여 설정됨.
{
    public const string NaverLoginClientId = "YOUR_NAVER_LOGIN_CLIENT_ID";
    public const string NaverLoginClientSecret = "YOUR_NAVER_LOGIN_CLIENT_SECRET";
    public const int CafeId = 0;
	public const string NeoIdConsumerKey = "YOUR_NEOID_CONSUMER_KEY";
	public const int CommunityId = 0;
	public const string Language = "en";
}
