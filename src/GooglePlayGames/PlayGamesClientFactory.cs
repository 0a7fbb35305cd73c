/*
 * Declares the ReportProgress delegate and the IClientImpl interface, whose members fetch player
 * stats, build a PlatformConfiguration from client settings, create a TokenClient, and set popup
 * Gravity.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using UnityEngine;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

	internal interface IClientImpl
	{
		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);

		PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

		TokenClient CreateTokenClient(bool reset);

		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
	}
}
