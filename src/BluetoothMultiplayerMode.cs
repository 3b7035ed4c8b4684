/*
 * Defines a byte-backed enum: no multiplayer role, server, or client.
 */
using UnityEngine;
using System.Net.Sockets;
using UnityEngine.SceneManagement;

public enum BluetoothMultiplayerMode : byte { None, Server, Client }
