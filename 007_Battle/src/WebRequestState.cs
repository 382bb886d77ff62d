/*
 * Lifecycle states of a web request, from NONE to COMPLETED or EXCEPTION.
 */
using System.Net.Sockets;
using UnityEngine;

using Debug = UnityEngine.Debug;

public enum WebRequestState
{
    NONE,
    WAITING,
    RESPONSING,
    LOADING,
    COMPLETED,
    EXCEPTION,
}
