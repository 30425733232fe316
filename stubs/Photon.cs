// Stand-in for Photon networking, which can't be had here: no server, one client.
using System;
using System.Linq;
using UnityEngine;

public class PunRPC : Attribute { }
public enum PhotonTargets { All, AllBuffered }
public enum ClientState { PeerCreated, Connected }

public class PhotonView : Component
{
    public bool isMine;

    /// <summary>
    /// Ignores target and runs only locally; Photon also sends the call to other clients.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] args)
    {
        foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
        {
            behaviour.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.IsDefined(typeof(PunRPC), false))?.Invoke(behaviour, args);
        }
    }
}

public static class PhotonNetwork
{
    public static bool isMasterClient = true;
    public static ClientState connectionStateDetailed = ClientState.PeerCreated;
    public static void ConnectUsingSettings(string version) => connectionStateDetailed = ClientState.Connected;
}
