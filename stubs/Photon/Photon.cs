// Stand-in for Photon PUN (its classic API) and the Photon server, not PUN: every RPC sent is
// recorded and printed as one line, the method's name and its arguments; an RPC to all runs here at
// once too; and an RPC from the other player is delivered with PhotonView.Receive.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

public class PhotonPlayer
{
    public int ID = 1;
}

public static class PhotonNetwork
{
    public static PhotonPlayer player = new PhotonPlayer();

    /// <summary>
    /// Each RPC sent, as "method arguments", oldest first.
    /// </summary>
    public static readonly List<string> sent = new List<string>();
}

public enum PhotonTargets
{
    All,
    Others
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class PhotonView : MonoBehaviour
{
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        string line = methodName + " " + string.Join(" ", parameters);
        PhotonNetwork.sent.Add(line);
        Console.WriteLine("RPC " + line);
        if (target == PhotonTargets.All)
            Receive(methodName, parameters);
    }

    /// <summary>
    /// Runs the [PunRPC] method of that name on this view's object.
    /// </summary>
    public void Receive(string methodName, params object[] parameters)
    {
        foreach (Component component in gameObject.components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName);
            if (method == null || !method.IsDefined(typeof(PunRPC)))
                continue;
            try
            {
                method.Invoke(component, parameters);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
