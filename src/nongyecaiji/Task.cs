/*
 * Task is a serializable record of one gathering job's settings. Its set-only properties store
 * options into private fields: which contact fields to gather, the search area, timeouts, rules,
 * post data, cookies and auto-save. Fields marked OptionalField may be missing from a stream
 * written before they existed. When that happens, deserialization leaves them at the type default
 * (false, 0 or null), not at their initializers, because field initializers do not run when an
 * object is deserialized. The events are excluded from serialization, so a task that has been read
 * back has no subscribers until they are attached again. End marks the task as finished and raises
 * FinishTask.
 */
using System;
using System.Collections;
using System.Net;
using System.Data;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace nongyecaiji
{
    /// <summary>
    /// 采集任务
    /// </summary>
    [Serializable]
    public partial class Task
    {
        /// <summary>
        /// The [field: NonSerialized] marker applies to the event's backing delegate field. Without
        /// it, serializing a task would also try to serialize every subscriber object.
        /// </summary>
        [field: NonSerialized]
        public event CloseTaskEventHandler FinishTask;
        [field: NonSerialized]
        public event CloseTaskEventHandler StartTask;
        [field: NonSerialized]
        public event SavedTaskEventHandler SaveTask;
        [field: NonSerialized]
        public event GatherErrEventHandler GatherErr;
        [field: NonSerialized]
        public event GatheredOneCompanyEventHandler GatheredOneCompany;
        [field: NonSerialized]
        public event SaveOneCompanyEventHandle SaveOneCompany;
        [field: NonSerialized]
        public event StartSaveEventHandle StartSave;

        /// <summary>
        /// Static fields are never serialized and are shared by every Task instance, so all tasks
        /// use the same connection and the same save lock.
        /// </summary>
        private static System.Data.Common.DbConnection _conn;
        private static object _SaveLock;

        /// <summary>
        /// Defaults to 20000 ms for a newly built task. A deserialized task whose stream lacks this
        /// field gets 0 instead.
        /// </summary>
        [OptionalField()]
        private int _requestTimeOut = 20000;
        /// <summary>
        /// 发送http请求访问网页时，页面等待时间
        /// </summary>
        [OptionalField()]
        private int _WaitTime = 0;
        #region
        [OptionalField()]
        private bool _IsAutoFormatterPhone = true;
        [OptionalField()]
        private bool _IsAutoFormatterMobilePhone = true;
        [OptionalField()]
        private bool _IsAutoFormatterEmailAndUrl = true;
        [OptionalField()]
        private bool _IsAutoArea = false;
        [OptionalField()]
        private string _SearchCountry = "";
        /// <summary>
        /// 采集联系人
        /// </summary>
        [OptionalField()]
        private bool _GatherName = false;
        /// <summary>
        /// 采集电话
        /// </summary>
        [OptionalField()]
        private bool _GatherPhone = false;
        /// <summary>
        /// 采集Email
        /// </summary>
        [OptionalField()]
        private bool _GatherEmail = false;

        /// <summary>
        /// 采集手机
        /// </summary>
        [OptionalField()]
        private bool _GatherMobile = false;
        /// <summary>
        /// 采集传真
        /// </summary>
        [OptionalField()]
        private bool _GatherFax = false;
        /// <summary>
        /// 采集省份
        /// </summary>
        [OptionalField()]
        private bool _GatherProvince = false;
        /// <summary>
        /// 采集城市
        /// </summary>
        [OptionalField()]
        private bool _GatherCity = false;
        /// <summary>
        /// 采集主营产品
        /// </summary>
        [OptionalField()]
        private bool _GatherZhuYingChanPin = false;

        /// <summary>
        /// 采集公司详细信息
        /// </summary>
        [OptionalField()]
        private bool _GatherDetail = false;
        /// <summary>
        /// 采集公司地址
        /// </summary>
        [OptionalField()]
        private bool _GatherAddress = false;
        /// <summary>
        /// 采集邮政编码
        /// </summary>
        [OptionalField()]
        private bool _GatherZip = false;

        [OptionalField()]
        private bool _GatherWangZhi = false;

        /// <summary>
        /// These two default to true only for newly constructed tasks. An older stream that lacks
        /// them yields false.
        /// </summary>
        [OptionalField()]
        private bool _MustGatherXiangXi = true;
        [OptionalField()]
        private bool _MustGatherLianXi = true;
        [OptionalField()]
        private bool _GatherLinkManFromList = false;
        [OptionalField()]
        private Rule _TaskRule2 = null;
        [OptionalField()]
        private string _Rule2Identify = "";
        [OptionalField()]
        private bool _GatherZhiWuFromList = false;
        [OptionalField()]
        private bool _GatherContryFromList = false;
        [OptionalField()]
        private bool _Easy = false;
        public Rule TaskRule2
        {
            set { _TaskRule2 = value; }
        }
        public string Rule2Identify
        {
            set { _Rule2Identify = value; }
        }
        public bool GatherLinkManFromList
        {
            set { _GatherLinkManFromList = value; }
        }
        public bool GatherZhiWuFromList
        {
            set { _GatherZhiWuFromList = value; }
        }
        /// <summary>
        /// This field has no OptionalField mark, unlike _TaskRule2. When a task is deserialized
        /// with a formatter, it must be present in the stream.
        /// </summary>
        private Rule _TaskRule = null;
        [OptionalField()]
        private ArrayList _RelationList = null;
        public ArrayList RelationList
        {
            set { _RelationList = value; }
        }
        public bool Easy
        {
            set { _Easy = value; }
        }
        public bool GatherContryFromList
        {
            set { _GatherContryFromList = value; }
        }
        /// <summary>
        /// Despite the FromList name, this setter writes _GatherName. The separate
        /// _GatherLinkManFromList field is written only by GatherLinkManFromList. The other
        /// *FromList setters below write their plain _Gather* fields in the same way.
        /// </summary>
        public bool GatherNameFromList
        {
            set { _GatherName = value; }
        }

        public bool GatherPhoneFromList
        {
            set { _GatherPhone = value; }
        }
        public bool GatherEmailFromList
        {
            set { _GatherEmail = value; }
        }
        public bool GatherMobileFromList
        {
            set { _GatherMobile = value; }
        }
        public bool GatherFaxFromList
        {
            set { _GatherFax = value; }
        }
        public bool GatherProvinceFromList
        {
            set { _GatherProvince = value; }
        }
        public bool GatherCityFromList
        {
            set { _GatherCity = value; }
        }
        public bool GatherZhuYingChanPinFromList
        {
            set { _GatherZhuYingChanPin = value; }
        }
        public bool GatherDetailFromList
        {
            set { _GatherDetail = value; }
        }
        public bool GatherAddressFromList
        {
            set { _GatherAddress = value; }
        }
        public bool GatherZipFromList
        {
            set { _GatherZip = value; }
        }
        public string SearchCountry
        {
            set { _SearchCountry = value; }
        }
        public bool MustGatherXiangXi
        {
            set { _MustGatherXiangXi = value; }
        }

        public bool MustGatherLianXi
        {
            set { _MustGatherLianXi = value; }
        }
        /// <summary>
        /// This setter writes _GatherWangZhi.
        /// </summary>
        public bool GatherWangZhiFromList
        {
            set { _GatherWangZhi = value; }
        }
        public bool IsAutoFormatterMobilePhone
        {
            set { _IsAutoFormatterMobilePhone = value; }
        }

        public bool IsAutoFormatterEmailAndUrl
        {
            set { _IsAutoFormatterEmailAndUrl = value; }
        }
        /// <summary>
        /// Stored in milliseconds, matching the 20000 default.
        /// </summary>
        public int RequestTimeOut
        {
            set { _requestTimeOut = value; }
        }
        public bool IsAutoFormatterPhone
        {
            set { _IsAutoFormatterPhone = value; }
        }
        /// <summary>
        /// log文件名称,包括相对路径
        /// </summary>
        private string _LogFileName = "";
        public string LogFileName
        {
            set { _LogFileName = value; }
        }

        private string _SearchProvince = "";
        public string SearchProvince
        {
            set { _SearchProvince = value; }
        }
        private string _SearchCity = "";
        public string SearchCity
        {
            set { _SearchCity = value; }
        }
        private bool _FromContact = false;
        /// <summary>
        /// 从其他数据源补充信息（而不是网站）
        /// </summary>
        public bool FromContact
        {
            set { _FromContact = value; }
        }
        #endregion
        /// <summary>
        /// 发送http请求访问网页时，页面等待时间
        /// </summary>
        public int WaitTime
        {
            set { _WaitTime = value; }
        }
        /// <summary>
        /// 是否采集邮件
        /// </summary>
        private bool _IsSearchEmail = false;
        public bool IsSearchEmail
        {
            set { _IsSearchEmail = value; }
        }
        /// <summary>
        /// 是否采集联系人
        /// </summary>
        private bool _IsSearchLaoBan = false;
        public bool IsSearchLaoBan
        {
            set { _IsSearchLaoBan = value; }
        }
        /// <summary>
        /// 是否采集传真
        /// </summary>
        private bool _IsSearchFax = false;
        public bool IsSearchFax
        {
            set { _IsSearchFax = value; }
        }
        /// <summary>
        /// 分解搜索列表所用的POST数据
        /// </summary>
        private PostData _CutPostdata = null;
        public PostData CutPostdata
        {
            set { _CutPostdata = value; }
        }
        /// <summary>
        /// 给post的数据
        /// </summary>
        private ArrayList _PostDatas = null;
        public ArrayList PostDatas
        {
            set { _PostDatas = value; }
        }
        private bool _IsSearchMobile = false;
        private ArrayList _Pages = null;
        public ArrayList Pages
        {
            set { _Pages = value; }
        }
        private string _YinQing = "";
        public string YinQing
        {
            set { _YinQing = value; }
        }
        /// <summary>
        /// Each new task starts with its own empty cookie container. Assigning HttpCookies replaces
        /// the container, which allows cookies from a login to be shared.
        /// </summary>
        private CookieContainer _HttpCookies = new CookieContainer();
        public CookieContainer HttpCookies
        {
            set { _HttpCookies = value; }
        }
        private Uri _LoginPath = null;
        public Uri LoginPath
        {
            set { _LoginPath = value; }
        }
        private bool _IsLogin = false;
        public bool IsLogin
        {
            set { _IsLogin = value; }
        }
        private string _Zhucema = "";
        public string Zhucema
        {
            set { _Zhucema = value; }
        }
        private DataTable _GatheredCompanyList = null;
        /// <summary>
        /// Defaults to 500. _IsAutoSave starts false, so this value takes effect only if auto-save
        /// is switched on.
        /// </summary>
        private int _AutoSaveNum = 500;
        public int AutoSaveNum
        {
            set { _AutoSaveNum = value; }
        }
        private bool _IsAutoSave = false;
        public bool IsAutoSave
        {
            set { _IsAutoSave = value; }
        }

        private string _OutOptions = "";
        public string OutOptions
        {
            set { _OutOptions = value; }
        }
        private Hashtable _Contact_B = new Hashtable();
        private object _ThreadLock = "";


        public Rule TaskRule
        {
            set { _TaskRule = value; }
        }
        private string _TaskName = "";
        public string TaskName
        {
            set { _TaskName = value; }
        }
        private ArrayList _Companies = null;
        private ArrayList _GatheredCompanyUrlList = null;
        public ArrayList GatheredCompanyUrlList
        {
            set { _GatheredCompanyUrlList = value; }
        }
        private ArrayList _SearchPages = null;
        /// <summary>
        /// Starts at 0 for each new or deserialized task.
        /// </summary>
        private int _CurThreadNum = 0;

        private object _Lock = new object();
        /// <summary>
        /// A new task gets a fresh Guid. Deserialization restores the stored value, and the Id
        /// setter can overwrite it.
        /// </summary>
        private Guid _Id = Guid.NewGuid();
        public Guid Id
        {
            set { _Id = value; }
        }
        /// <summary>
        /// The initial status text is "未运行". End replaces it with "已结束".
        /// </summary>
        private string _RunStatu = "未运行";
        public string RunStatu
        {
            set { _RunStatu = value; }
        }

        private CompanyUrlRule _CompanyUrlRule = null;
        public CompanyUrlRule UrlRule
        {
            set { _CompanyUrlRule = value; }
        }

        public bool IsSearchMobile
        {
            set { _IsSearchMobile = value; }
        }
        public bool IsAutoArea
        {
            set { _IsAutoArea = value; }
        }
        /// <summary>
        /// Has exactly the same effect as calling End.
        /// </summary>
        public void EndMutile()
        {
            End();
        }
        /// <summary>
        /// 结束任务
        /// </summary>
        public void End()
        {
            // The status is updated before the event is raised, so it has already changed when
            // FinishTask handlers run.
            _RunStatu = "已结束";
            // With no subscribers, the event is skipped. That is always the case after
            // deserialization until handlers are attached again.
            if (FinishTask != null)
                FinishTask(this, new CloseTaskEventArgs(this));
        }
    }
}
