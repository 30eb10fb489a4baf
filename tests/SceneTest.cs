using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

/// <summary>A test runs a scene the way play/ does: its builders, its commands, and the game server stand-in.</summary>
public abstract class SceneTest : IDisposable
{
    protected GameServer.Server server;

    protected SceneTest()
    {
        Host.Reset();
        Host.Seed(1);
        Scenes.Register();
        Environment.SetEnvironmentVariable("GAMESERVER_URL", null);
    }

    /// <summary>Starts a fresh game server on a free port and points the engine's WWW at it.</summary>
    protected void Online()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = GameServer.Server.Start(port);
        Environment.SetEnvironmentVariable("GAMESERVER_URL", server.BaseUrl);
    }

    protected void Start(string scene)
    {
        Host.Load(scene);
        Host.Step(Program.Frame);
    }

    /// <summary>Runs play/'s commands; returns what they printed.</summary>
    protected string Do(params string[] lines)
    {
        StringWriter output = new StringWriter();
        foreach (string line in lines) Program.Execute(line, output);
        return output.ToString();
    }

    protected static GameObject Obj(string name) { return Host.Objects().FirstOrDefault(g => g.name == name); }

    public void Dispose()
    {
        if (server != null) server.Stop();
        Environment.SetEnvironmentVariable("GAMESERVER_URL", null);
    }
}
