using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JPG_to_Word_Converter;
using Xunit;

/// <summary>
/// The program's main window, started once as Program.Main starts it, on a thread of its own.
/// Tests act on it through its thread and answer the dialogs it opens.
/// </summary>
public sealed class MainWindow : IDisposable
{
    public frmMain Form;

    public MainWindow()
    {
        // A licence file with an e-mail and a key, which the licence stand-in refuses.
        File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, frmMain.GetString(6540), frmMain.GetString(7270)),
            "<licence><_7296>user@example.com</_7296><_7312>KEY-1234</_7312></licence>");
        Thread thread = new Thread(() => { Form = new frmMain(); Application.Run(Form); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        Until(() => Form != null && Form.IsHandleCreated && Ui(() => Get<Button>("btnImageOpen").Enabled), 20);
        // The key counts only until the online check answers.
        Until(() => !frmMain.Registered);
    }

    public void Dispose()
    {
        Form.BeginInvoke((MethodInvoker)delegate { Application.ExitThread(); });
    }

    public static void Until(Func<bool> condition, int seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(100);
        }
    }

    public T Ui<T>(Func<T> action) { return (T)Form.Invoke(action); }

    public void Ui(Action action) { Form.Invoke(action); }

    private static MemberInfo Member(string name)
    {
        return typeof(frmMain).GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)[0];
    }

    public T Get<T>(string name) { return (T)((FieldInfo)Member(name)).GetValue(Form); }

    public void Set(string name, object value) { ((FieldInfo)Member(name)).SetValue(Form, value); }

    public object Call(string name, params object[] args) { return Ui(() => ((MethodInfo)Member(name)).Invoke(Form, args)); }

    /// <summary>Clicks a control or menu item without waiting for what it opens.</summary>
    public void Click(string name)
    {
        Form.BeginInvoke((MethodInvoker)delegate
        {
            object item = Get<object>(name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
        });
    }

    /// <summary>Ticks or clears a check box; a message box that its handler opens is left to answer.</summary>
    public void Tick(string name, bool value)
    {
        Form.BeginInvoke((MethodInvoker)delegate { Get<CheckBox>(name).Checked = value; });
        Ui(() => { });
    }

    /// <summary>The window the program opens over the main one, of the given type when one is named.</summary>
    public Form Dialog(string type = null, int seconds = 20)
    {
        Form dialog = null;
        Until(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && (type == null || f.GetType().Name == type)))) != null, seconds);
        return dialog;
    }

    /// <summary>Answers the next message box with the given button and returns its text.</summary>
    public string Message(DialogResult answer = DialogResult.OK)
    {
        Form box = Dialog("MessageBoxForm");
        string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        Ui(() => box.DialogResult = answer);
        Until(() => !Ui(() => box.Visible));
        return text;
    }

    /// <summary>Opens a file with btnImageOpen as the user does and waits for its preview.</summary>
    public void Open(string file)
    {
        Click("btnImageOpen");
        OpenFile(file);
        Until(() => Ui(() => Get<Label>("lblTopInfo").Text) == Path.GetFileName(file));
    }

    /// <summary>Ticks one format and converts with btnWordFileMake; returns the closing message.</summary>
    public string Convert(string format)
    {
        Tick(format, true);
        Click("btnWordFileMake");
        Form register = Dialog();
        Assert.IsType<frmRegister>(register);
        Ui(() => register.Close());
        Assert.IsType<frmProgress>(Dialog());
        string message = Message();
        Tick(format, false);
        return message;
    }

    /// <summary>Types a file name into the open-file dialog and presses Open.</summary>
    public void OpenFile(string file)
    {
        Form dialog = Dialog("DialogForm");
        object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        Func<string, object> part = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        Ui(() => { ((ComboBox)part("fileNameComboBox")).Text = file; ((Button)part("openSaveButton")).PerformClick(); });
        Until(() => !Ui(() => dialog.Visible));
    }
}

[CollectionDefinition("main window")]
public class MainWindowCollection : ICollectionFixture<MainWindow>
{
}
