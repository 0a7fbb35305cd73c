/*
 * Signature for handling an incoming multiplayer Invitation together with a shouldAutoAccept flag.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate (Invitation invitation, bool shouldAutoAccept);
}
