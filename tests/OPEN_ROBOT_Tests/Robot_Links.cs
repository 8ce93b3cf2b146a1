/*
 * Drives the program from tests in two ways. Robot_Window creates the real window, opens a port
 * through its menu, and reads or sets its private controls by field name, so a test sees what a
 * user would see. Driven_Robot starts socat to make a pseudo-terminal pair. It answers the robot
 * end from a background thread with a function the test supplies and logs each command it
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OPEN_ROBOT_GUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPEN_ROBOT_Tests
{
    /// <summary>
    /// The window as a user drives it: shown, so that its Load lists the ports; a port and a baud
    /// rate picked; COM Port > Open; then buttons clicked and the command window read.
    /// </summary>
    public class Robot_Window : IDisposable
    {
        public readonly ABE_GUI_Form Form = new ABE_GUI_Form();

        /// <summary>
        /// until is the text that marks the end of opening; a test that expects the open to fail
        /// passes the error text instead.
        /// </summary>
        public Robot_Window(string port = null, string until = "Serial Port is Open")
        {
            // The form is shown first so that its Load fills the port list the check below relies
            // on.
            Form.Show();
            ComboBox comPort = Get<ComboBox>("cmbComPort");
            if (port == null)
            {
                port = Environment.GetEnvironmentVariable("ROBOT_PORT");
                // With no port given, ROBOT_PORT must be one the window found; any other port,
                // such as a pseudo-terminal link, is added to the list by hand.
                Assert.Contains(port, comPort.Items.Cast<object>());
            }
            else comPort.Items.Add(port);
            comPort.SelectedItem = port;
            Get<ComboBox>("cmbBaudRate").SelectedItem = "9600";
            Get<ToolStripMenuItem>("mnuCOM_Open").PerformClick();
            // The outcome of opening shows up in the command window later, so the constructor
            // waits for the text instead of returning at once.
            Wait_For(until);
        }

        public T Get<T>(string name)
        {
            // An unknown field name makes GetField return null, and the GetValue call on it then
            // throws.
            return (T)typeof(ABE_GUI_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            object control = Get<object>(name);
            // A RadioButton is checked whatever value is passed, and a control that is neither
            // kind gets the value as its Text, so there it must be a string.
            if (control is NumericUpDown) ((NumericUpDown)control).Value = Convert.ToDecimal(value);
            else if (control is RadioButton) ((RadioButton)control).Checked = true;
            else ((Control)control).Text = (string)value;
        }

        /// <summary>Clicks a button and returns what it wrote to the command window, newest line first.</summary>
        public string Click(string button)
        {
            // The window is emptied first so the returned text holds only this click's output;
            // TrimEnd drops the final line break.
            Get<TextBox>("txtData").Text = "";
            Get<Button>(button).PerformClick();
            return Get<TextBox>("txtData").Text.TrimEnd();
        }

        public void Wait_For(string text)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Pumps window messages with DoEvents every 20 ms so that pending work on this thread
            // can write its text, and fails after 10 seconds, showing what the window held.
            while (!Get<TextBox>("txtData").Text.Contains(text))
            {
                Assert.True(clock.ElapsedMilliseconds < 10000, "no \"" + text + "\" in: " + Get<TextBox>("txtData").Text);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // Closing the port before disposing the form lets the next test open the same port.
            Form.Close_Serial_Port();
            Form.Dispose();
        }
    }

    /// <summary>
    /// A pseudo-terminal pair whose robot end the test answers itself: each command up to CR is
    /// logged and answered with what reply gives for it (null: no answer).
    /// </summary>
    public class Driven_Robot : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Process socat;
        public readonly List<string> Commands = new List<string>();
        public string Port { get { return folder + "/port"; } }

        public Driven_Robot(Func<string, string> reply)
        {
            Directory.CreateDirectory(folder);
            // socat joins two raw pseudo-terminals with echo off: the program opens Port, and this
            // class answers on the robot link.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + folder + "/robot");
            // socat creates the links only some time after it starts, so the loop waits until both
            // exist before opening one.
            while (!File.Exists(Port) || !File.Exists(folder + "/robot"))
                Thread.Sleep(20);
            // One stream reads the robot end and another writes it; FileShare.ReadWrite lets the
            // second open alongside the first.
            FileStream input = new FileStream(folder + "/robot", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream output = new FileStream(folder + "/robot", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            Thread robot = new Thread(() =>
            {
                StringBuilder command = new StringBuilder();
                try
                {
                    for (int data = input.ReadByte(); data != -1; data = input.ReadByte())
                    {
                        if (data != '\r')
                        {
                            command.Append((char)data);
                            continue;
                        }
                        // Each command is logged before the reply is asked for, so a command that
                        // gets no answer still counts.
                        lock (Commands) Commands.Add(command.ToString());
                        string answer = reply(command.ToString());
                        command.Clear();
                        if (answer == null) continue;
                        byte[] bytes = Encoding.GetEncoding(28591).GetBytes(answer + "\r");
                        output.Write(bytes, 0, bytes.Length);
                        output.Flush();
                    }
                }
                catch (IOException) { }
            });
            // As a background thread it does not keep the test process alive while a read is still
            // blocked.
            robot.IsBackground = true;
            robot.Start();
        }

        public void Dispose()
        {
            // Killing socat drops both links; the folder is deleted only after socat has exited.
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
