using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game server stand-in once for the test run, on a copy of its settings files, and points
/// http_proxy at it.</summary>
public static class GameServer
{
    static Process process;
    public static int Port { get; private set; }
    /// <summary>The folder the server reads its two settings documents from.</summary>
    public static string SettingsDir { get; private set; }

    public static string Root
    {
        get
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Game.csproj"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    public static void Start()
    {
        if (process != null) { RestoreSettings(); return; }
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        SettingsDir = Path.Combine(Path.GetTempPath(), "school-server-" + Port);
        Directory.CreateDirectory(SettingsDir);
        RestoreSettings();
        process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --dir \"{2}\"", Path.Combine(Root, "stubs/server/server.py"), Port, SettingsDir)) { UseShellExecute = false });
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch { } };
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        for (int i = 0; i < 100; i++)
        {
            try { using (var c = new TcpClient("127.0.0.1", Port)) return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new InvalidOperationException("the game server stand-in did not start");
    }

    static void RestoreSettings()
    {
        foreach (var f in new[] { "inieunda.xml", "inixml_a.xml" })
            File.Copy(Path.Combine(Root, "stubs/server", f), Path.Combine(SettingsDir, f), true);
    }

    /// <summary>Sets one element of a settings document for the tests that follow (until the next Start).</summary>
    public static void Set(string file, string element, string value)
    {
        var path = Path.Combine(SettingsDir, file);
        var doc = new System.Xml.XmlDocument();
        doc.Load(path);
        doc.SelectSingleNode("settings/" + element).InnerText = value;
        doc.Save(path);
    }

    /// <summary>Every POST the server took, one "path?body" a line.</summary>
    public static string Received()
    {
        using (var client = new WebClient { Proxy = null })
            return client.DownloadString("http://127.0.0.1:" + Port + "/received");
    }
}
