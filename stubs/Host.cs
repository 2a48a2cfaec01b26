/*
 * Stand-in for the host program's library that loads the plug-in: the plug-in interface, the
 * account, the wrapper window, the language texts, string helpers and the record types, with only
 * the members that the plug-in uses.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

public interface IPlugin2
{
    string Name();
    FrmTemplate PluginForm();
    Task Start();
    void Stop();
    void ResetCount();
}

public class Account
{
    public string Code { get; set; }
    public string Id { get; set; }
}

/// <summary>Shows the plug-in's form docked inside itself, and closes with it.</summary>
public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
    {
        Text = account.Code;
        ClientSize = plugin.ClientSize;
        plugin.TopLevel = false;
        plugin.FormBorderStyle = FormBorderStyle.None;
        plugin.Dock = DockStyle.Fill;
        plugin.Disposed += delegate { Close(); };
        Controls.Add(plugin);
        plugin.Show();
    }
}

public static class App
{
    /// <summary>The forms whose TranslateForm the host calls when the language changes.</summary>
    public static readonly List<Form> TranslateForms = new List<Form>();

    public static void Debug(string message, string title)
    {
        Console.WriteLine(title + ": " + message);
    }
}

/// <summary>The texts of the current language (English here).</summary>
public class CT
{
    public static CT Current = new CT();
    public string Options = "Options", Filters = "Filters", Login = "Login", Username = "Username",
        Password = "Password", IsSaveOnlyHasPhone = "Save only sellers with a phone", Interval = "Interval",
        GetList = "Get list", GetDetail = "Get detail", NextPage = "Next page", Seconds = "seconds",
        FilterBlockedUrls = "Blocked links, one per line", ResetDefault = "Reset default", PhoneInitial = "kept";
}

public static class StringHelper
{
    /// <summary>The text between the first start and the next end; empty when either is missing.</summary>
    public static string GetBetween(string text, string start, string end)
    {
        var i = text.IndexOf(start, StringComparison.Ordinal);
        var j = i < 0 ? -1 : text.IndexOf(end, i + start.Length, StringComparison.Ordinal);
        return j < 0 ? "" : text.Substring(i + start.Length, j - i - start.Length);
    }
}

public static class StringExtensions
{
    public static bool IsEmpty(this string text)
    {
        return string.IsNullOrEmpty(text);
    }

    public static string[] Split(this string text, string separator, StringSplitOptions options)
    {
        return text.Split(new[] { separator }, options);
    }

    /// <summary>Decrypts base64 text with an RSA key given as XML.</summary>
    public static string DecryptRSA(this string text, string key)
    {
        using (var rsa = new RSACryptoServiceProvider())
        {
            rsa.FromXmlString(key);
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }
    }
}

public class Lead
{
    public string Name { get; set; }
    public string Phone { get; set; }
    public string Link { get; set; }
}

public class LeadTarget
{
    public string UserId { get; set; }
    public string Url { get; set; }
}

public class Log
{
    public string Message { get; set; }
}
