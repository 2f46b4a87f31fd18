// Stand-in for the lab's sign-in server: an HttpListener on 127.0.0.1 (port from its argument) that
// checks user.do?userLoginCheck against a users file (student number, name, the name's pinyin as the
// password) and takes user.do?recordUserLog heartbeats, printing what it got.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class LoginServer
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        string users = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "users.txt");
        Start(port, users);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts answering on 127.0.0.1:port in the background.</summary>
    public static HttpListener Start(int port, string usersPath)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("login server: listening on http://127.0.0.1:" + port + "/");
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                Answer(context, usersPath);
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static Dictionary<string, string> Form(HttpListenerRequest request)
    {
        var form = new Dictionary<string, string>();
        string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
        foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] kv = pair.Split('=', 2);
            form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
        }
        return form;
    }

    static string Field(Dictionary<string, string> form, string name)
    {
        string value;
        return form.TryGetValue(name, out value) ? value : "";
    }

    static void Answer(HttpListenerContext context, string usersPath)
    {
        HttpListenerRequest request = context.Request;
        string answer = null;
        if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/vrlab/api/user.do")
        {
            var form = Form(request);
            if (request.Url.Query == "?userLoginCheck")
                answer = Check(Field(form, "userName"), Field(form, "password"), usersPath);
            else if (request.Url.Query == "?recordUserLog")
            {
                Console.WriteLine("login server: recordUserLog userId=" + Field(form, "userId") + " macAddress=" + Field(form, "macAddress"));
                answer = "{\"statusCode\":1}";
            }
        }
        context.Response.StatusCode = answer == null ? 404 : 200;
        byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "{\"statusCode\":-404}");
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    static string Check(string userName, string password, string usersPath)
    {
        int row = 0;
        foreach (string line in File.ReadAllLines(usersPath))
        {
            if (line.StartsWith("#") || line.Trim() == "") continue;
            row++;
            string[] cols = line.Split('\t');
            if (cols[0] != userName) continue;
            if (cols[2] != password) return "{\"statusCode\":-1001,\"msg\":\"密码错误\"}";
            return "{\"statusCode\":1,\"msg\":\"登录成功\",\"obj\":{\"userId\":" + row + ",\"userRealName\":" + JsonSerializer.Serialize(cols[1]) + "}}";
        }
        return "{\"statusCode\":-3,\"msg\":\"用户不存在\"}";
    }
}
