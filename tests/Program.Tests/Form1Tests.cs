/*
 * Drives the GatherNumber window end to end. A class fixture runs a Python search-engine script on
 * a free loopback port and points http_proxy at it. Each test starts the app's entry point on its
 * own STA thread and touches controls only through Invoke. Tests type a keyword, press a gather
 * button and poll the status label until it reports completion. They then check the addresses in
 * the result box, or in a file written through the save dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GatherNumber;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 启动 stubs/search_engine.py（搜索引擎替身），并让本进程的 HttpWebRequest 经它访问
    /// </summary>
    public class SearchEngineFixture : IDisposable
    {
        private Process m_process;

        public SearchEngineFixture()
        {
            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder, one parent at a time, until the script's
            // relative path exists.
            while (!File.Exists(Path.Combine(szDir, "stubs/search_engine.py")))
                szDir = Path.GetDirectoryName(szDir.TrimEnd('/'));
            // Binding port 0 lets the OS pick a free port, and the listener stops at once so the
            // script can bind that number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            m_process = Process.Start(new ProcessStartInfo("python3", Path.Combine(szDir, "stubs/search_engine.py") + " " + nPort) { UseShellExecute = false, RedirectStandardError = true });
            // Stderr is read asynchronously and thrown away so a full pipe cannot stall the
            // script.
            m_process.ErrorDataReceived += delegate { };
            m_process.BeginErrorReadLine();
            // Returns only once a TCP connect succeeds, so no request goes out before the script
            // is listening.
            Form1Tests.WaitFor(delegate
            {
                try { new TcpClient("127.0.0.1", nPort).Close(); return true; }
                catch (SocketException) { return false; }
            });
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + nPort);
        }

        public void Dispose()
        {
            m_process.Kill();
        }
    }

    public class Form1Tests : IClassFixture<SearchEngineFixture>, IDisposable
    {
        private Form1 m_form;
        private Thread m_thread;

        public Form1Tests()
        {
            // 与 Program.Main 一样启动窗口
            m_thread = new Thread(delegate () { typeof(Form1).Assembly.EntryPoint.Invoke(null, null); });
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.IsBackground = true;
            m_thread.Start();
            // Invoke needs a created handle, so the test waits for the handle and not just for the
            // form object.
            WaitFor(() => Application.OpenForms.OfType<Form1>().Any(f => f.IsHandleCreated));
            m_form = Application.OpenForms.OfType<Form1>().First();
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run and lets the thread finish, and the join
            // allows it up to 30 seconds.
            m_form.Invoke((MethodInvoker)m_form.Close);
            m_thread.Join(30000);
        }

        internal static void WaitFor(Func<bool> condition)
        {
            // Polls at most 300 times, 100 ms apart (about 30 s), then asserts once more so a
            // timeout fails the test instead of hanging it.
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        private T FindControl<T>(string szName) where T : Control
        {
            return (T)m_form.Controls.Find(szName, true)[0];
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private string Status()
        {
            return (string)m_form.Invoke((Func<string>)(() => ((StatusStrip)m_form.Controls["statusStrip1"]).Items["toolStripStatusLabel1"].Text));
        }

        /// <summary>
        /// The text is set and the click made in one UI-thread call, so the keyword is in place
        /// before gathering starts.
        /// </summary>
        private void Gather(string szKey, Action start)
        {
            m_form.Invoke((MethodInvoker)delegate
            {
                FindControl<TextBox>("textBox1").Text = szKey;
                start();
            });
            WaitFor(() => Status().StartsWith("采集完成"));
        }

        [Fact]
        public void ToolbarGathersEachAddressOfTheMatchingPagesOnce()
        {
            Gather("农业", () => ((ToolStrip)m_form.Controls["toolStrip1"]).Items["toolStripButton1"].PerformClick());
            string[] szLines = ((string)m_form.Invoke((Func<string>)(() => FindControl<TextBox>("textBox2").Text)))
                .Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The addresses are sorted ordinally before comparing, so the order they arrive in
            // does not matter.
            Assert.Equal(new[] { "fengshou_coop@163.com", "sales@lvyuanagri.com", "service@lvyuanagri.com" }, szLines.OrderBy(s => s, StringComparer.Ordinal));
            Assert.Equal("采集完成，共 3 个邮箱地址", Status());
        }

        [Fact]
        public void EmptyKeywordFetchesNothingAndNothingIsSaved()
        {
            m_form.Invoke((MethodInvoker)FindControl<Button>("button1").PerformClick);
            Thread.Sleep(1000);
            Assert.Equal("请输入关键字", Status());
            m_form.Invoke((MethodInvoker)FindControl<Button>("button10").PerformClick);
            Assert.Equal("没有可保存的邮箱地址", Status());
        }

        [Fact]
        public void SaveButtonWritesTheGatheredAddressesOneALine()
        {
            Gather("茶叶", FindControl<Button>("button1").PerformClick);
            string szFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // BeginInvoke is used because the click opens a modal dialog that blocks the UI call
            // until it closes. Invoke would wait on it forever.
            m_form.BeginInvoke((MethodInvoker)FindControl<Button>("button11").PerformClick);
            // Mono 的保存对话框是 Application.OpenForms 中的一个窗体：填入文件名，按“保存”
            Form dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && f.Visible)) != null);
            dialog.Invoke((MethodInvoker)delegate
            {
                AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = szFile;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            WaitFor(() => Status().StartsWith("已保存"));
            Assert.Equal(new[] { "mingdetea@126.com" }, File.ReadAllLines(szFile));
            File.Delete(szFile);
        }
    }
}
