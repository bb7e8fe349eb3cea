/*
 * Collects email addresses from search-engine result pages for a keyword typed into the form.
 * button1_Click builds one result URL per engine by putting the escaped keyword into each URL
 * template, queues them in m_queue1 under m_lock1, and starts m_nThreadCount background threads
 * running GatherEmail1. Each thread takes a URL, downloads it with GetHtml, matches
 * m_szEmailPattern1, and records in m_htTable1 only addresses not already there. The new addresses
 * for each page go to the window thread through BeginInvokeIfOpen, where OnGatherOnePage shows
 * them. button10_Click saves the collected set, and closing the form sets the flags that stop the
 * workers and stop further posts to the window.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;



namespace GatherNumber
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// In these templates only the [关键字] placeholder is replaced. Trailing page parameters such
        /// as b=, pn=, start= and pg= stay empty, so each engine gets exactly one request per run.
        /// </summary>
        private const string m_szYahooUrl = "http://search.cn.yahoo.com/s?p=[关键字]&pid=ysearch&v=web&b=";
        private const string m_szBaiDuUrl = "http://www.baidu.com/s?wd=[关键字]&pn=";
        private const string m_szGoogleUrl = "http://www.google.com.hk/search?hl=zh-CN&newwindow=1&safe=strict&q=[关键字]&start=";
        /// <summary>
        /// The placeholder appears twice here. string.Replace in button1_Click substitutes every
        /// occurrence, so both q and lq get the escaped keyword.
        /// </summary>
        private const string m_szYouDaoUrl = "http://www.youdao.com/search?q=[关键字]&start=&ue=utf8&keyfrom=web.page&lq=[关键字]&timesort=0";
        private const string m_szSouSouUrl = "http://www.soso.com/q?w=[关键字]&lr=&sc=web&ch=w.p&num=10&gid=&cin=&site=&sf=0&sd=0&pg=";
        private const string m_szBingUrl = "http://cn.bing.com/search?q=[关键字]&go=&filt=all&first=&FORM=PORE";
        private const string m_szSouGouUrl = "http://www.sogou.com/web?query=[关键字]&page=";

        private StatusStrip statusStrip1;
        private SplitContainer splitContainer1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TrackBar trackBar1;
        private TextBox textBox4;
        private Button button1;
        private Label label1;
        private TextBox textBox5;
        private Label label2;
        private Button button2;
        private TextBox textBox6;
        private TrackBar trackBar2;
        private SplitContainer splitContainer2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button button3;
        private Button button4;
        private Button button5;
        private ProgressBar progressBar1;
        private ProgressBar progressBar2;
        private ProgressBar progressBar3;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private TabPage tabPage4;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Button button10;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private Label label7;
        private Label label8;
        private Label label9;
        private SplitContainer splitContainer3;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ImageList imageList1;
        private Label label10;
        private ToolStripSeparator toolStripSeparator1;
        private Label label11;
        private TextBox textBox7;
        private SaveFileDialog saveFileDialog1;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private Label label12;
        private Panel panel1;
        private RadioButton radioButton1;
        private Label label13;
        private RadioButton radioButton2;
        private Panel panel2;
        private RadioButton radioButton3;
        private Label label14;
        private RadioButton radioButton4;
        private Panel panel3;
        private RadioButton radioButton5;
        private Label label15;
        private RadioButton radioButton6;
        private Label label16;
        private Label label17;
        private TextBox textBox12;
        private TextBox textBox13;
        private Button button11;
        private Label label18;
        private TabPage tabPage5;
        private WebBrowser webBrowser1;

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private Hashtable m_htTable = new Hashtable();
        private bool m_bOption1 = false;
        private bool m_bOption2 = false;
        private bool m_bOption3 = false;
        private bool m_bOption4 = false;
        private bool m_bOption5 = false;
        private bool m_bOption6 = false;
        private int m_nValue1 = 0;
        private int m_nValue2 = 0;
        private int m_nValue3 = 0;
        private int m_nValue4 = 0;
        private int m_nPage = 1;
        private bool m_bStop = false;
        /// <summary>
        /// Sets how many worker threads button1_Click starts. With the default of 1, the URLs are
        /// fetched one after another. With more threads, each thread leaves its loop as soon as it
        /// finds the queue empty.
        /// </summary>
        private int m_nThreadCount = 1;
        private CookieContainer m_cookies1 = null;
        private CookieContainer m_cookies2 = null;
        private CookieContainer m_cookies3 = null;
        private CookieContainer m_cookies4 = null;
        private CookieContainer m_cookies5 = null;
        private CookieContainer m_cookies6 = null;
        private CookieContainer m_cookies7 = null;
        private CookieContainer m_cookies8 = null;
        private CookieContainer m_cookies9 = null;

        /// <summary>
        /// m_queue1 holds the URLs not yet fetched. m_htTable1 maps each address to the URL where
        /// it was first seen. Both are read and written only inside lock(m_lock1), because worker
        /// threads and the window thread share them.
        /// </summary>
        private Queue m_queue1 = new Queue();
        private Hashtable m_htTable1 = new Hashtable();
        private object m_lock1 = new object();
        /// <summary>
        /// Checked once per loop pass in GatherEmail1 and set to false in Form1_FormClosing. A
        /// download already in progress still finishes or times out before its thread notices the
        /// flag.
        /// </summary>
        private bool m_bRunning1 = true;
        private string m_szEmailPattern1 = "[^a-zA-Z0-9](?<num>[a-zA-Z0-9_]{2,20}@[A-Za-z0-9_]{3,20}\\.[\\.a-zA-Z0-9_]+)[^a-zA-Z0-9_]";

        private Queue m_queue2 = new Queue();
        private Hashtable m_htTable2 = new Hashtable();
        private ArrayList m_list2 = new ArrayList();
        private object m_lock2 = new object();
        private string m_szUrl2 = null;
        private int m_nCount2 = 0;
        private bool m_bStop2 = false;
        private bool m_bRunning2 = true;
        private string m_szEmailPattern2 = "[^a-zA-Z0-9](?<num>[a-zA-Z0-9_]{2,20}@[A-Za-z0-9_]{3,20}\\.[\\.a-zA-Z0-9_]+)[^a-zA-Z0-9_]";

        private int m_nTotal = 0;
        private int m_nStep = 1;
        private int m_nFound = 0;

        private Hashtable m_htTable3 = new Hashtable();
        private Queue m_queue3 = new Queue();
        private object m_lock3 = new object();
        private string m_szUrl3 = null;
        private int m_nCount3 = 0;
        private bool m_bStop3 = false;
        private bool m_bRunning3 = true;
        private string m_szEmailPattern3 = "[^a-zA-Z0-9](?<num>[a-zA-Z0-9_]{2,20}@[A-Za-z0-9_]{3,20}\\.[\\.a-zA-Z0-9_]+)[^a-zA-Z0-9_]";

        private string m_szText = "";
        /// <summary>
        /// Read by worker threads through BeginInvokeIfOpen and set by Form1_FormClosing, so that
        /// work finishing late does not post to a closing form.
        /// </summary>
        private bool m_bClosing = false;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void splitContainer1_Panel2_Paint(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The toolbar button starts the same gathering run as button1.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        /// <summary>
        /// button11 saves the results in the same way as button10.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            button10_Click(sender, e);
        }

        /// <summary>
        /// 用关键字在各搜索引擎中采集邮箱地址
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A keyword that is empty after trimming only sets a status message. No URLs are
            // queued and no threads start.
            string szKey = textBox1.Text.Trim();
            if (szKey == "")
            {
                toolStripStatusLabel1.Text = "请输入关键字";
                return;
            }
            // The visible list and the counter are reset here on the window thread. From now on,
            // OnGatherOnePage is the only place that adds to them.
            textBox2.Clear();
            m_nFound = 0;
            // EscapeDataString percent-encodes the keyword as UTF-8, so a space becomes %20 and
            // Chinese characters become %XX sequences that are valid inside the query string.
            string szKeyCode = Uri.EscapeDataString(szKey);
            // The clearing and refilling happen under the lock because threads from an earlier
            // click may still be dequeuing. Clearing m_htTable1 also means addresses found in an
            // earlier run are reported again.
            lock (m_lock1)
            {
                m_htTable1.Clear();
                m_queue1.Clear();
                foreach (string szUrl in new string[] { m_szYahooUrl, m_szBaiDuUrl, m_szGoogleUrl, m_szYouDaoUrl, m_szSouSouUrl, m_szBingUrl, m_szSouGouUrl })
                {
                    m_queue1.Enqueue(szUrl.Replace("[关键字]", szKeyCode));
                }
            }
            toolStripStatusLabel1.Text = "正在采集……";
            toolStripStatusLabel2.Text = "0";
            // The threads are background threads, so threads still blocked on a download do not
            // keep the process alive after the form closes.
            for (int i = 0; i < m_nThreadCount; i++)
            {
                Thread thread = new Thread(new ThreadStart(GatherEmail1));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 采集线程：从 m_queue1 取网址，抓取网页，把新的邮箱地址记入 m_htTable1
        /// </summary>
        private void GatherEmail1()
        {
            while (m_bRunning1)
            {
                string szUrl;
                // Dequeuing happens under the lock, so two threads never take the same URL. The
                // break leaves the loop and releases the lock when nothing is left.
                lock (m_lock1)
                {
                    if (m_queue1.Count == 0)
                        break;
                    szUrl = (string)m_queue1.Dequeue();
                }
                // A new args object is made for each page, so the window thread receives only the
                // addresses first found on this page.
                GatherOnePageEventArgs args = new GatherOnePageEventArgs();
                args.Url = szUrl;
                args.Emails = new ArrayList();
                try
                {
                    foreach (Match match in Regex.Matches(GetHtml(szUrl), m_szEmailPattern1))
                    {
                        string szEmail = match.Groups["num"].Value;
                        // The check and the Add share one lock, so an address found by two threads
                        // at once is recorded and shown only once, under whichever URL got there
                        // first. The continue skips to the next match.
                        lock (m_lock1)
                        {
                            if (m_htTable1.ContainsKey(szEmail))
                                continue;
                            m_htTable1.Add(szEmail, szUrl);
                        }
                        args.Emails.Add(szEmail);
                    }
                }
                catch (Exception ex)
                {
                    // A failed download or text decode shows the URL and the error message in the
                    // status bar. The thread then moves to the next URL without posting a page
                    // result.
                    BeginInvokeIfOpen(delegate { toolStripStatusLabel1.Text = szUrl + " 采集失败：" + ex.Message; });
                    continue;
                }
                // BeginInvoke returns at once. After this the thread no longer touches args, so
                // the window thread reads it alone.
                BeginInvokeIfOpen(delegate { OnGatherOnePage(args); });
            }
            // Each thread posts this message once when it leaves its loop. m_nFound is read when
            // the delegate runs on the window thread, after page results posted earlier by this
            // thread.
            BeginInvokeIfOpen(delegate { toolStripStatusLabel1.Text = "采集完成，共 " + m_nFound + " 个邮箱地址"; });
        }

        /// <summary>
        /// 用 HttpWebRequest 取网页（经默认代理），按响应指明的字符集读出文字，没有指明时用 UTF-8
        /// </summary>
        private string GetHtml(string szUrl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(szUrl);
            // The timeout is 20000 ms, which is 20 seconds, for GetResponse. A timeout or an HTTP
            // error status throws a WebException, which GatherEmail1 catches.
            request.Timeout = 20000;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                // When the Content-Type has a charset, for example "text/html; charset=gb2312",
                // the matching encoding is used. An unknown charset name makes GetEncoding throw,
                // and the caller handles that like any other failure.
                Encoding encoding = response.ContentType.ToLower().Contains("charset=") ? Encoding.GetEncoding(response.CharacterSet) : Encoding.UTF8;
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    // The whole body is read into one string before any regex matching starts.
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// 在窗口线程上显示采集到一页的结果
        /// </summary>
        private void OnGatherOnePage(GatherOnePageEventArgs e)
        {
            foreach (string szEmail in e.Emails)
            {
                // Each address found on the page is added on its own line.
                textBox2.AppendText(szEmail + Environment.NewLine);
            }
            // m_nFound changes only here and in button1_Click, and both run on the window thread,
            // so it needs no lock.
            m_nFound += e.Emails.Count;
            toolStripStatusLabel1.Text = e.Url;
            toolStripStatusLabel2.Text = m_nFound.ToString();
        }

        /// <summary>
        /// 窗口关闭后不再交给窗口线程
        /// </summary>
        private void BeginInvokeIfOpen(MethodInvoker method)
        {
            // Once FormClosing has set m_bClosing, nothing more is posted. BeginInvoke needs the
            // form's window handle, and that handle goes away as the form closes.
            if (!m_bClosing)
                BeginInvoke(method);
        }

        /// <summary>
        /// 保存采集到的邮箱地址，一行一个
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            ArrayList list;
            lock (m_lock1)
            {
                // A snapshot of the keys is taken under the lock, so saving can run while the
                // workers keep adding addresses.
                list = new ArrayList(m_htTable1.Keys);
            }
            // With nothing collected, the save dialog is not shown.
            if (list.Count == 0)
            {
                toolStripStatusLabel1.Text = "没有可保存的邮箱地址";
                return;
            }
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            // The list is sorted with the default string comparer, so the file lists the addresses
            // in alphabetical order.
            list.Sort();
            // WriteAllLines replaces any existing file. Encoding.UTF8 writes a byte order mark at
            // the start of the file.
            File.WriteAllLines(saveFileDialog1.FileName, (string[])list.ToArray(typeof(string)), Encoding.UTF8);
            toolStripStatusLabel1.Text = "已保存 " + list.Count + " 个邮箱地址到 " + saveFileDialog1.FileName;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_bClosing is set first, so posts to the window stop. The workers then leave their
            // loops the next time they check m_bRunning1.
            m_bClosing = true;
            m_bRunning1 = false;
        }
    }
}
