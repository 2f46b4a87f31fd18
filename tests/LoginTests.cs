/*
 * Runs the login flow against a local HTTP server on a loopback port, backed by a temporary
 * tab-separated user file. xUnit makes a new instance for each test, so each test gets its own
 * user file and listener. The constructor writes the file, finds a free port, then starts
 * LoginServer on it. Dispose closes the server and deletes the file. LogIn types both fields,
 * clicks send and returns the scene index afterwards: "1" means the menu opened and "0" means the
 * login scene stayed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>Log in and heartbeat against the stand-in sign-in server on a free loopback port.</summary>
public sealed class LoginTests : IDisposable
{
    /// <summary>
    /// Compared by equality with error_text after each rejected attempt.
    /// </summary>
    const string Hint = "用户名为学号，密码为姓名的英文全拼";
    readonly HttpListener server;
    readonly string users = Path.GetTempFileName();
    readonly string address;

    public LoginTests()
    {
        // The first line is a '#' header. The tests expect userId 1 for the first data row and
        // usrid 2 for the second.
        File.WriteAllLines(users, new[] { "# 学号\t姓名\t密码", "2020001\t张伟\tzhangwei", "2020002\t王芳\twangfang" });
        // Binding port 0 lets the OS choose a free port, which is read back and then released for
        // LoginServer.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = LoginServer.Start(port, users);
        address = "http://127.0.0.1:" + port;
    }

    public void Dispose()
    {
        server.Close();
        File.Delete(users);
    }

    static string LogIn(Lab lab, string name, string password)
    {
        // The first frame lets the scene start before typing. Two frames after the click give the
        // reply time to arrive before the scene is read.
        lab.Run("frames 1", "type Login_UsernameField " + name, "type Login_PasswordField " + password, "click send_userName", "frames 2");
        return lab.Run("scene");
    }

    [Fact]
    public void RightPasswordOpensTheMenuAndKeepsTheUserId()
    {
        using (var lab = new Lab(server: address))
        {
            Assert.Equal("1", LogIn(lab, "2020002", "wangfang"));
            // usrid is read as a static member, so it is checked after the login without any
            // handle on the scene.
            Assert.Equal(2, usermessage.usrid);
        }
    }

    [Fact]
    public void WrongPasswordUnknownUserOrEmptyFieldShowTheHint()
    {
        // Three rejected cases: a password from the other row, an id not in the file, and an empty
        // password. Each case gets its own Lab.
        foreach (var attempt in new[] { new[] { "2020001", "wangfang" }, new[] { "2029999", "zhangwei" }, new[] { "2020001", "" } })
            using (var lab = new Lab(server: address))
            {
                Assert.Equal("0", LogIn(lab, attempt[0], attempt[1]));
                Assert.Equal(Hint, lab.Run("show error_text"));
                // A rejected login must leave the static usrid at 0.
                Assert.Equal(0, usermessage.usrid);
            }
    }

    [Fact]
    public void ServerDownLogsTheErrorAndChangesNothing()
    {
        // Closing the listener first makes the request fail at connection. error_text stays empty
        // and only the log shows the failure.
        server.Close();
        using (var lab = new Lab(server: address))
        {
            Assert.Equal("0", LogIn(lab, "2020002", "wangfang"));
            Assert.Equal("", lab.Run("show error_text"));
            Assert.Contains("Connection refused", lab.Output);
        }
    }

    [Fact]
    public void HeartbeatPostsTheUserAndPausesWhileTheNetworkIsDown()
    {
        using (var lab = new Lab(server: address))
        {
            LogIn(lab, "2020001", "zhangwei");
            // The first recordUserLog post for user 1 appears one frame after login.
            lab.Run("frames 1");
            Assert.Contains("recordUserLog userId=1 macAddress=", lab.Output);
            lab.Run("network off", "frames 2900");
            Assert.Equal(1f, Time.timeScale);
            // Nothing changes during 2900 offline frames, but within 50 more the second post is
            // logged and time stops. So the second heartbeat comes between 2900 and 2950 frames
            // after the first.
            lab.Run("frames 50");
            Assert.Equal(2, lab.Output.Split("recordUserLog userId=1").Length - 1);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("网络连接中断，请重新连接", lab.Run("gui"));
            // Turning the network back on restores timeScale and clears the message within one
            // frame.
            lab.Run("network on", "frames 1");
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("", lab.Run("gui"));
        }
    }
}
