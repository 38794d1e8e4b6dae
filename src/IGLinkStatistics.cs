/*
 * Contract to report a new user, and a paying user with amount, product, currency and market.
 */
using UnityEngine;

public interface IGLinkStatistics
{
	void sendNewUser(string gameUserId, string market);
	void sendPayUser(string gameUserId, double pay, string productCode, string currency, string market);
}
