/*
 * Test helpers for the program's windows. ProgramFolder copies the shipped files into the program
 * folder and removes them, with every open form, in Dispose; its static helpers write map.xml,
 * start.conf and mailsettings.xml before a window reads them. Ui reaches private controls and
 * handlers by reflection, answers modal dialogs from a polling timer, and pumps messages while
 * waiting. DeviceStandIn and MailServer drive the net-snmp client and a loopback aiosmtpd. Tests
 * run one after another because they share this folder and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BRADANEXObject = BRADANEX_Management_Center.Objects.BRADANEXObject;
using FenneLor;
using FenneLor.FileIO;
using FenneLor.Forms;
using FenneLor.Mail;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRADANEXManagementCenter.Tests
{
    /// <summary>
    /// Lays the files the program ships (start.conf, current.log, mailsettings.xml, img/) into the
    /// program folder, Application.StartupPath, and takes them away again afterwards.
    /// </summary>
    public class ProgramFolder : IDisposable
    {
        public static readonly string StartupPath = Application.StartupPath;
        private static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Dispose deletes every name here, whether it was copied or written by a test (map.xml
        /// comes from StartUpMap); File.Delete does not throw for a file that does not exist.
        /// </summary>
        private static readonly string[] Files = { "start.conf", "current.log", "old.log", "mailsettings.xml", "map.xml", "img/map.gif" };

        public ProgramFolder()
        {
            // img must exist before img/map.gif can be copied into it.
            Directory.CreateDirectory(ProgramFile("img"));
            // A file that is not found under Shipped is skipped; copies overwrite, so leftovers
            // from an earlier run are replaced.
            foreach (string name in Files)
                if (System.IO.File.Exists(System.IO.Path.Combine(Shipped, name)))
                    System.IO.File.Copy(System.IO.Path.Combine(Shipped, name), ProgramFile(name), true);
        }

        public void Dispose()
        {
            // The list is a snapshot because disposing a form takes it out of
            // Application.OpenForms, which would change the collection while it is being
            // enumerated.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                form.Dispose();
            foreach (string name in Files)
                System.IO.File.Delete(ProgramFile(name));
            // The delete is not recursive, so it only succeeds once img is empty again.
            Directory.Delete(ProgramFile("img"));
        }

        public static string ProgramFile(string name)
        {
            return System.IO.Path.Combine(StartupPath, name);
        }

        public static string[] Lines(string name)
        {
            return System.IO.File.ReadAllLines(ProgramFile(name));
        }

        public static BRADANEXObject Device(string ip, int left, int top)
        {
            BRADANEXObject device = new BRADANEXObject();
            device.Ip = device.SiteName = ip;
            device.RComm = "public";
            device.WComm = "private";
            device.Left = left.ToString();
            device.Top = top.ToString();
            return device;
        }

        /// <summary>
        /// Writes map.xml with the shipped image and names it on line 1 of start.conf.
        /// </summary>
        public static string StartUpMap(string runFlag, params BRADANEXObject[] devices)
        {
            MAPObject map = new MAPObject();
            map.ImgFile = "img/map.gif";
            map.BRADANEXObjects = devices;
            new Xml_Serializer(ProgramFile("map.xml")).SerializeObject(map);
            // Line one is the full map path and line two the run flag; "1" makes FenneLorMain_Load
            // start monitoring right after it opens the map.
            System.IO.File.WriteAllLines(ProgramFile("start.conf"), new[] { ProgramFile("map.xml"), runFlag });
            return ProgramFile("map.xml");
        }

        public static void MailSettings(int port, bool alarm, bool connectivity, int count)
        {
            AlertSettings settings = new AlertSettings();
            settings.Host = "127.0.0.1";
            settings.Port = port.ToString();
            settings.Username = settings.Password = "";
            settings.Receiver = "ops@example.com";
            settings.BlAlarm = alarm;
            settings.BlConnectivity = connectivity;
            // One count sets all four thresholds; Host is loopback, where MailServer listens when
            // port is MailServer.Port.
            settings.TbAlarm = settings.TbConnectivity = settings.TbSyncLoss = settings.TbWarning = count;
            settings.HoursDelay = 24;
            new Xml_Serializer(ProgramFile("mailsettings.xml")).SerializeObject(settings);
        }
    }

    /// <summary>
    /// Drives the program's windows as a user would: their controls and handlers are private.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            // Only fields declared on the runtime type are found; a wrong name makes GetField
            // return null and the call throw NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Shows the main window with a poll timer fast enough for a test.
        /// </summary>
        public static FenneLorMain Shown(FenneLorMain main)
        {
            main.Show();
            // Load has already run inside Show, so a monitoring start from start.conf first uses
            // the designer's 5000 ms before this shortens it to 100 ms.
            Field<Timer>(main, "tmPoll").Interval = 100;
            return main;
        }

        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            // Menu items and tool buttons are ToolStripItems; any other field must be a Button, or
            // the cast throws.
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        public static void Type(object owner, string name, string text)
        {
            Field<Control>(owner, name).Text = text;
        }

        /// <summary>
        /// Runs the action on the first open form that fits, once it shows: this is how a test
        /// answers a modal dialog.
        /// </summary>
        public static void WhenShown(Func<Form, bool> fits, Action<Form> action)
        {
            // A WinForms timer ticks on the UI thread even inside a modal ShowDialog loop, so this
            // must be set up before the call that opens the dialog; it keeps ticking until a form
            // fits.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && fits(form))
                    {
                        timer.Stop();
                        action(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            WhenShown(form => form is T, form => action((T)form));
        }

        public static void CloseMessageBox()
        {
            // Message boxes are matched by the name of their window type.
            WhenShown(form => form.GetType().Name == "MessageBoxForm", form => form.Close());
        }

        /// <summary>
        /// Pumps the window messages until the condition holds or the time is up.
        /// </summary>
        public static bool Until(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before the clock, so one already true returns true at once;
            // with seconds 10 it returns false at the first check after ten seconds.
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                // DoEvents lets timer ticks, Load and dialogs run while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>
    /// Net-snmp's own client against the device stand-in (stubs/snmpd/device.conf on 127.0.0.1).
    /// </summary>
    public static class DeviceStandIn
    {
        /// <summary>
        /// The trailing dot lets a test append the row index.
        /// </summary>
        public const string ClearLogsColumn = ".1.3.6.1.4.1.2566.127.1.1.157.3.1.3.9.1.2.";

        public static string Snmp(string tool, string arguments)
        {
            // Same options as SNMPAgent.Run, but errors are not thrown: standard error is not read
            // and the exit code is ignored, so a failure gives empty or partial text.
            ProcessStartInfo start = new ProcessStartInfo(tool, "-v2c -Oqv -t 1 -r 0 " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }
    }

    /// <summary>
    /// The mail stand-in: Debian's aiosmtpd on loopback, printing each mail it receives.
    /// </summary>
    public class MailServer : IDisposable
    {
        public const int Port = 2525;
        private Process _server;
        private System.Text.StringBuilder _output = new System.Text.StringBuilder();

        public MailServer()
        {
            // -u keeps Python's output unbuffered, so each mail the Debugging handler prints
            // arrives without delay.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3",
                "-u -m aiosmtpd -n -l 127.0.0.1:" + Port + " -c aiosmtpd.handlers.Debugging");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            _server = Process.Start(start);
            // OutputDataReceived fires on another thread, hence the lock shared with Mails.
            _server.OutputDataReceived += (sender, e) => { lock (_output) _output.AppendLine(e.Data); };
            _server.BeginOutputReadLine();
            // The constructor blocks up to ten seconds until the port accepts a connection.
            Assert.True(Ui.Until(Listens, 10), "aiosmtpd did not start");
        }

        private static bool Listens()
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public string[] Mails
        {
            get
            {
                lock (_output)
                {
                    // Only the mails that have been printed whole.
                    string[] parts = _output.ToString().Split(new[] { "---------- MESSAGE FOLLOWS ----------" }, StringSplitOptions.None);
                    // Skip(1) drops the text before the first marker; a mail still being printed
                    // has no end marker yet and is left out.
                    return parts.Skip(1).Where(mail => mail.Contains("------------ END MESSAGE ------------")).ToArray();
                }
            }
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
        }
    }
}
