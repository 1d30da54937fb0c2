/*
 * Nearby Connections types: the result of initialising, a listener for endpoints found or lost
 * during discovery, and a listener for incoming messages and remote disconnections.
 */
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success,

        VersionUpdateRequired,

        InternalError,
    }

    public interface IDiscoveryListener
    {
        void OnEndpointFound(
            EndpointDetails discoveredEndpoint);

        void OnEndpointLost(string lostEndpointId);
    }

    public interface IMessageListener
    {
        /// <summary>
        /// isReliableMessage reports which delivery mode carried data.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);

        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
