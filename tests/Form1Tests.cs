/*
 * Drives the Form1 window end to end against the DWM colorization calls and the DWM key in the
 * current user's registry hive. Each test seeds DWM and the AnimationsShiftKey value through
 * SetDwm, then builds and shows the form inside OnSta, acts on its buttons, checkboxes and slider,
 * and reads the results back through GetDwm and KeyValue. The tests share DWM state, that registry
 * key, PATH and the default web proxy, so they run one at a time. WithTaskkill and a local update
 * server make the restart and update-check paths visible as a file and a dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Run by run.sh: libdwmapi.so, taskkill.exe and update_server.py come from stubs/.
public class Form1Tests
{
    /// <summary>
    /// Relative to HKEY_CURRENT_USER; SetDwm writes under it and KeyValue reads from it.
    /// </summary>
    const string KeyPath = "Software\\Microsoft\\Windows\\DWM";

    /// <summary>
    /// First row: enable 1, glass 2 and shift 1 must tick all three boxes. Second row: enable 0,
    /// glass 1 and shift 0 must leave them clear, and a balance of 120 must show as 100 on the
    /// slider.
    /// </summary>
    [Theory]
    [InlineData(0xFF102030u, 42u, 1u, 2u, 1, 42, true)]
    [InlineData(0xFF405060u, 120u, 0u, 1u, 0, 100, false)]
    public void Start_shows_the_values_of_DWM_and_the_key(uint color, uint balance, uint enable, uint glass, int shift, int shownBalance, bool checkedBoxes)
    {
        SetDwm(color, balance, enable, glass, shift);
        OnSta(() =>
        {
            using (var form = Show())
            {
                Assert.Equal((int)color, Find<PictureBox>(form, "pbColor").BackColor.ToArgb());
                Assert.Equal(shownBalance, Find<TrackBar>(form, "trColor").Value);
                Assert.Equal(checkedBoxes, Find<CheckBox>(form, "chkColorizationGlassAttribute").Checked);
                Assert.Equal(checkedBoxes, Find<CheckBox>(form, "chkEnableWindowColorization").Checked);
                Assert.Equal(checkedBoxes, Find<CheckBox>(form, "chkShift").Checked);
                // Nothing has changed yet, so Save and Cancel start disabled.
                Assert.False(Button(form, "Save").Enabled);
                Assert.False(Button(form, "Cancel").Enabled);
            }
        });
    }

    [Fact]
    public void Exit_closes_the_window()
    {
        SetDwm(0xFF102030, 40, 1, 2, 0);
        OnSta(() =>
        {
            // There is no using block here, because clicking Exit is expected to dispose the form
            // already.
            var form = Show();
            Button(form, "Exit").PerformClick();
            // Pumps the pending messages so that the close finishes before IsDisposed is checked.
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void Preview_pushes_all_values_to_DWM_and_enables_Save_and_Cancel()
    {
        SetDwm(0xFF102030, 40, 1, 2, 0);
        OnSta(() =>
        {
            using (var form = Show())
            {
                Scroll(form, 75);
                var pushed = GetDwm();
                // The order follows Values. Only the balance moves, from 40 to 75; the other six
                // values are the ones SetDwm wrote.
                Assert.Equal(new uint[] { 0xFF102030, 0xFF102030, 75, 10, 30, 1, 2 }, Values(pushed));
                Assert.True(Button(form, "Save").Enabled);
                Assert.True(Button(form, "Cancel").Enabled);
            }
        });
    }

    [Fact]
    public void Save_writes_the_values_to_the_key_and_leaves_DWM_running_when_Shift_is_unchanged()
    {
        SetDwm(0xFF102030, 40, 1, 2, 0);
        WithTaskkill(true, asked => OnSta(() =>
        {
            using (var form = Show())
            {
                Scroll(form, 75);
                Button(form, "Save").PerformClick();
                // The registry hands a DWORD back as an int, so a color above int.MaxValue reads
                // back as a negative number.
                Assert.Equal(unchecked((int)0xFF102030), KeyValue("ColorizationColor"));
                Assert.Equal(75, KeyValue("ColorizationColorBalance"));
                Assert.Equal(1, KeyValue("EnableWindowColorization"));
                Assert.Equal(2, KeyValue("ColorizationGlassAttribute"));
                Assert.Equal(0, KeyValue("AnimationsShiftKey"));
                Assert.False(Button(form, "Save").Enabled);
                // Gives a restart time to happen before the test checks that taskkill was never
                // started.
                Thread.Sleep(500);
                Assert.False(File.Exists(asked));
            }
        }));
    }

    /// <summary>
    /// With taskkill found, the new shift value 1 stays and DWM is killed. Without it, the start
    /// fails, 0 is written back and the checkbox is cleared.
    /// </summary>
    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void Save_restarts_DWM_when_Shift_changed_or_writes_the_old_value_back(bool taskkillOnPath, int keptShift)
    {
        SetDwm(0xFF102030, 40, 1, 2, 0);
        WithTaskkill(taskkillOnPath, asked => OnSta(() =>
        {
            using (var form = Show())
            {
                var shift = Find<CheckBox>(form, "chkShift");
                shift.Checked = true;
                Button(form, "Save").PerformClick();
                Assert.Equal(keptShift, KeyValue("AnimationsShiftKey"));
                Assert.Equal(keptShift == 1, shift.Checked);
                if (taskkillOnPath)
                {
                    // Waits up to 100 × 50 ms = 5 s, because taskkill may be started without being
                    // waited for.
                    for (int i = 0; i < 100 && !File.Exists(asked); i++)
                        Thread.Sleep(50);
                    Assert.Equal("/IM dwm.exe /F", File.ReadAllText(asked).Trim());
                }
            }
        }));
    }

    [Fact]
    public void Cancel_brings_back_the_load_time_values_and_keeps_Save_only_after_a_save()
    {
        // The glass attribute is 1 here, so the restored tuple below ends in 1, 1.
        SetDwm(0xFF102030, 40, 1, 1, 0);
        OnSta(() =>
        {
            using (var form = Show())
            {
                var enable = Find<CheckBox>(form, "chkEnableWindowColorization");
                enable.Checked = false;
                Scroll(form, 75);
                Button(form, "Cancel").PerformClick();
                // Cancel must push back the load-time tuple, with balance 40 and colorization
                // enabled, and not the previewed 75 or the unticked box.
                Assert.Equal(new uint[] { 0xFF102030, 0xFF102030, 40, 10, 30, 1, 1 }, Values(GetDwm()));
                Assert.Equal(40, Find<TrackBar>(form, "trColor").Value);
                Assert.True(enable.Checked);
                Assert.False(Button(form, "Save").Enabled);
                Assert.False(Button(form, "Cancel").Enabled);

                // After a save, a later Cancel must still leave Save enabled.
                Scroll(form, 60);
                Button(form, "Save").PerformClick();
                Scroll(form, 70);
                Button(form, "Cancel").PerformClick();
                Assert.True(Button(form, "Save").Enabled);
            }
        });
    }

    /// <summary>
    /// A different version with the server up must ask. The running version must not ask, even in
    /// upper case and padded with spaces. A stopped server must not ask either.
    /// </summary>
    [Theory]
    [InlineData("9.9.9", true, true)]
    [InlineData("running", true, false)]
    [InlineData("9.9.9", false, false)]
    public void Update_check_asks_only_when_the_served_version_differs(string served, bool serverRunning, bool asks)
    {
        SetDwm(0xFF102030, 40, 1, 2, 0);
        string folder = NewFolder();
        // UPDATE_FILE gives the served file's path relative to the server's folder.
        string file = Path.Combine(folder, Environment.GetEnvironmentVariable("UPDATE_FILE"));
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        string running = typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
        File.WriteAllText(file, served == "running" ? " " + running.ToUpper() + " \n" : served);
        var server = Process.Start(new ProcessStartInfo("update_server.py", folder) { UseShellExecute = false, RedirectStandardOutput = true });
        // The server prints its port as the first line on stdout.
        int port = int.Parse(server.StandardOutput.ReadLine());
        if (!serverRunning)
        {
            server.Kill();
            server.WaitForExit();
        }
        var proxy = WebRequest.DefaultWebProxy;
        // Every request made through the default proxy now reaches the local server, whatever host
        // it names.
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        try
        {
            OnSta(() =>
            {
                string asked = null;
                var form = new Form1();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                // Every 100 ms, any open form other than Form1 is taken for the update prompt. Its
                // title is recorded and No is clicked, so the test never blocks on the prompt.
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box == null)
                        return;
                    asked = box.Text;
                    box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick();
                };
                timer.Start();
                using (form)
                {
                    form.Show();
                    // Waits up to 3 s for a prompt, pumping messages every 20 ms.
                    for (var end = DateTime.Now.AddSeconds(3); asked == null && DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                    timer.Stop();
                    Assert.Equal(asks ? form.ProductName : null, asked);
                    // Checks that the form still responds normally after the update check.
                    Scroll(form, 70);
                    Assert.True(Button(form, "Save").Enabled);
                }
            });
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            // The server was already killed in the stopped-server case, so it is only killed here
            // if it is still running.
            if (!server.HasExited)
                server.Kill();
        }
    }

    static void SetDwm(uint color, uint balance, uint enable, uint glass, int shift)
    {
        // The afterglow copies the color, and the afterglow and blur balances are fixed at 10 and
        // 30; the expected tuples in the tests rely on this.
        var colors = new DWM.DwmColorParams
        {
            ColorizationColor = color, ColorizationAfterglow = color, ColorizationColorBalance = balance,
            ColorizationAfterglowBalance = 10, ColorizationBlurBalance = 30,
            EnableWindowColorization = enable, ColorizationGlassAttribute = glass
        };
        DWM.DwmpSetColorizationParameters(ref colors, true);
        // CreateSubKey opens the key, or creates it if it is missing, and AnimationsShiftKey is
        // stored as a DWORD.
        using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            key.SetValue("AnimationsShiftKey", shift, RegistryValueKind.DWord);
    }

    static DWM.DwmColorParams GetDwm()
    {
        DWM.DwmColorParams colors;
        DWM.DwmpGetColorizationParameters(out colors);
        return colors;
    }

    /// <summary>
    /// This order is the one every expected array in the tests uses.
    /// </summary>
    static uint[] Values(DWM.DwmColorParams c)
    {
        return new[] { c.ColorizationColor, c.ColorizationAfterglow, c.ColorizationColorBalance, c.ColorizationAfterglowBalance,
            c.ColorizationBlurBalance, c.EnableWindowColorization, c.ColorizationGlassAttribute };
    }

    static object KeyValue(string name)
    {
        using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            return key.GetValue(name);
    }

    static string NewFolder()
    {
        // A GUID name keeps each call's folder separate from earlier runs.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        return folder;
    }

    // PATH holds only a folder with a taskkill.exe that writes its arguments to the file "asked"
    // beside it, or with nothing, so that starting taskkill.exe fails as a refused elevation does.
    static void WithTaskkill(bool present, Action<string> body)
    {
        string folder = NewFolder(), path = Environment.GetEnvironmentVariable("PATH");
        if (present)
        {
            string script = Path.Combine(folder, "taskkill.exe");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"${0%/*}/asked\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
        }
        // Replacing PATH entirely means that only this folder is searched, and the finally block
        // always restores it.
        Environment.SetEnvironmentVariable("PATH", folder);
        try { body(Path.Combine(folder, "asked")); }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
    }

    // Program.Main runs Form1 on an STA thread; each test's forms live on one such thread.
    static void OnSta(Action body)
    {
        Exception error = null;
        // An exception cannot cross threads, so it is caught on the STA thread and stored here.
        var thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // The thread is joined before error is read, so the read sees any value the thread stored.
        thread.Join();
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    static Form1 Show()
    {
        var form = new Form1();
        form.Show();
        // Pumps the messages queued by Show so that the form is loaded before the test reads any
        // control.
        Application.DoEvents();
        return form;
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls as well, and Single throws unless exactly one control has the
        // name.
        return (T)form.Controls.Find(name, true).Single();
    }

    static Button Button(Form form, string caption)
    {
        // Looks only at the form's direct children and matches on caption; Single throws on no
        // match or more than one.
        return form.Controls.OfType<Button>().Single(b => b.Text == caption);
    }

    // Moves the color balance slider as a user does, which raises its Scroll event.
    static void Scroll(Form form, int value)
    {
        var slider = Find<TrackBar>(form, "trColor");
        slider.Value = value;
        // Setting Value raises only ValueChanged, so the protected OnScroll is invoked through
        // reflection to raise Scroll.
        typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slider, new object[] { EventArgs.Empty });
    }
}
