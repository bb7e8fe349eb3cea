/*
 * Declares serializable settings objects: Rule stores many string pairs whose names end in qian
 * and hou, most with a b_-prefixed counterpart, plus several flags; CompanyUrlRule stores URL
 * strings, identifiers, three encodings, a start number, a step and PostData entries.
 * CloseTaskEventArgs carries a Task and an AutoResetEvent, and State carries counters and a
 * Hashtable. Every property in these classes has only a setter, so values go in through setters or
 * constructors and stay in private fields. Each class has a static constructor that calls
 * EasysLib.Startup once, before its first instance is made or a static member is used.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;
namespace nongyecaiji{
	#region 规则类
	/// <summary>
	/// Marked Serializable, so a runtime formatter such as BinaryFormatter writes and reads its
	/// private fields directly; the field names are part of the stored form, and renaming one stops
	/// streams saved before the rename from mapping onto it.
	/// </summary>
	[Serializable]
	public class Rule
	{
		public Rule()
		{
		}
		/// <summary>
		/// Runs once, before the first Rule is created; the parameterless instance constructor adds
		/// nothing beyond the field initializers.
		/// </summary>
		static Rule()
		{
			EasysLib.Startup();
		}
		/// <summary>
		/// OptionalField lets a stream that lacks this field still deserialize. Deserialization
		/// runs no constructor or field initializer, so a missing field comes back null, not the
		/// empty string set here.
		/// </summary>
		[OptionalField]private string n_x_frontValue="";
		[OptionalField]private string n_x_back="";
		[OptionalField]private string n_l_frontValue="";
		[OptionalField]private string n_l_back="";
		[OptionalField]private string b_n_x_frontValue="";
		[OptionalField]private string b_n_x_back="";
		[OptionalField]private string b_n_l_frontValue="";
		[OptionalField]private string b_n_l_back="";
		/// <summary>
		/// If absent from a stream, these two flags deserialize as false, which matches their
		/// initializers.
		/// </summary>
		[OptionalField]private bool m_isneiqu=false;
		[OptionalField]private bool m_b_isneiqu=false;

		/// <summary>
		/// Six OptionalField strings in qian/hou pairs; the m_b_ fields declared further down
		/// mirror them one to one.
		/// </summary>
		[OptionalField]private string m_countryqian="";
		[OptionalField]private string m_countryhou="";
		[OptionalField]private string m_provinceqian="";
		[OptionalField]private string m_provincehou="";
		[OptionalField]private string m_cityqian="";
		[OptionalField]private string m_cityhou="";

		#region  局部属性集
		/// <summary>
		/// Like every property in this class, this one has only a setter; it writes the matching
		/// private field with no check, so null or any string or flag is stored as given.
		/// </summary>
		public bool B_isneiqu
		{
			set{m_b_isneiqu=value;}
		}
		/// <summary>
		/// 详细标识_前
		/// </summary>
		public string N_x_front
		{
			set{n_x_frontValue=value;}
		}
		/// <summary>
		/// 详细标识_后
		/// </summary>
		public string N_x_back
		{
			set{n_x_back=value;}
		}
		/// <summary>
		/// 联系标识_前
		/// </summary>
		public string N_l_front
		{
			set{n_l_frontValue=value;}
		}
		/// <summary>
		/// 联系标识_后
		/// </summary>
		public string N_l_back
		{
			set{n_l_back=value;}
		}
		public string B_n_x_front
		{
			set{b_n_x_frontValue=value;}
		}
		public string B_n_x_back
		{
			set{b_n_x_back=value;}
		}
		public string B_n_l_front
		{
			set{b_n_l_frontValue=value;}
		}
		public string B_n_l_back
		{
			set{b_n_l_back=value;}
		}

		#endregion
		#region  公共属性集
		public bool Isneiqu
		{
			set{m_isneiqu=value;}
		}
		/// <summary>
		/// Declared OptionalField next to its setter; absent from a stream it reads back as false,
		/// equal to its initializer.
		/// </summary>
		[OptionalField]private bool m_getemailfromdetail=false;
		public bool Getemailfromdetail
		{
			set{m_getemailfromdetail=value;}
		}
		/// <summary>
		/// The initializer is true, but since initializers don't run during deserialization, a Rule
		/// read from a stream with no m_ischina entry comes back with m_ischina false, while new
		/// Rule() starts with it true.
		/// </summary>
		[OptionalField]private bool m_ischina=true;
		public bool Ischina
		{
			set{m_ischina=value;}
		}
		public string Countryqian
		{
			set{m_countryqian=value;}
		}
		public string Countryhou
		{
			set{m_countryhou=value;}
		}
		public string Provinceqian
		{
			set{m_provinceqian=value;}
		}
		public string Provincehou
		{
			set{m_provincehou=value;}
		}
		public string Cityqian
		{
			set{m_cityqian=value;}
		}
		public string Cityhou
		{
			set{m_cityhou=value;}
		}

		/// <summary>
		/// b_ counterparts of m_countryqian through m_cityhou, also OptionalField and therefore
		/// null when absent from a stream.
		/// </summary>
		[OptionalField]private string m_b_countryqian="";
		[OptionalField]private string m_b_countryhou="";
		[OptionalField]private string m_b_provinceqian="";
		[OptionalField]private string m_b_provincehou="";
		[OptionalField]private string m_b_cityqian="";
		[OptionalField]private string m_b_cityhou="";
		public string B_countryqian
		{
			set{m_b_countryqian=value;}
		}
		public string B_countryhou
		{
			set{m_b_countryhou=value;}
		}
		public string B_provinceqian
		{
			set{m_b_provinceqian=value;}
		}
		public string B_provincehou
		{
			set{m_b_provincehou=value;}
		}
		public string B_cityqian
		{
			set{m_b_cityqian=value;}
		}
		public string B_cityhou
		{
			set{m_b_cityhou=value;}
		}
		/// <summary>
		/// Every field from here to the end of Rule lacks OptionalField, so unlike those above,
		/// none is marked as allowed to be missing from a serialized stream.
		/// </summary>
		private string m_zhiwuqian="";
		private string m_zhiwuhou="";
		private string m_b_zhiwuqian="";
		private string m_b_zhiwuhou="";
		public string Zhiwuqian
		{
			set{m_zhiwuqian=value;}
		}
		public string Zhiwuhou
		{
			set{m_zhiwuhou=value;}
		}
		public string B_zhiwuqian
		{
			set{m_b_zhiwuqian=value;}
		}
		public string B_zhiwuhou
		{
			set{m_b_zhiwuhou=value;}
		}

		private string m_xiangxituiduan="";		
		private string m_lianxituiduan="";		
		private string m_b_xiangxituiduan="";		
		private string m_b_lianxituiduan="";
		public string Xiangxituiduan
		{
			set{m_xiangxituiduan=value;}
		}
		public string Lianxituiduan
		{
			set{m_lianxituiduan=value;}
		}
		public string B_xiangxituiduan
		{
			set{m_b_xiangxituiduan=value;}
		}
		public string B_lianxituiduan
		{
			set{m_b_lianxituiduan=value;}
		}
		private string m_xiangxituiduanyuan="";
		private string m_lianxituiduanyuan="";
		private string m_b_xiangxituiduanyuan="";
		private string m_b_lianxituiduanyuan="";
		public string Xiangxituiduanyuan
		{
			set{m_xiangxituiduanyuan=value;}
		}
		public string Lianxituiduanyuan
		{
			set{m_lianxituiduanyuan=value;}
		}
		public string B_xiangxituiduanyuan
		{
			set{m_b_xiangxituiduanyuan=value;}
		}
		public string B_lianxituiduanyuan
		{
			set{m_b_lianxituiduanyuan=value;}
		}
		/// <summary>
		/// Defaults to true; the doubled m_m_ prefix is part of the field name the serializer
		/// stores, so changing it changes the stored form.
		/// </summary>
		private bool m_m_beiyongwaixian=true;
		public bool Beiyongwaixian
		{
			set{m_m_beiyongwaixian=value;}
		}
		/// <summary>
		/// The fields from here through m_yuangongrenshuhou form qian/hou pairs, though not always
		/// declared side by side: m_lianxiareaqian and m_lianxiareahou are separated by the shouji,
		/// chuanzhen and youxiang pairs.
		/// </summary>
		private string m_jianjieqian="";
		private string m_jianjiehou="";

		private string m_lianxirenqian="";
		private string m_lianxirenhou="";
		private string m_dianhuaqian="";
		private string m_dianhuahou="";
		private string m_lianxiareaqian="";
		private string m_shoujiqian="";
		private string m_shoujihou="";
		private string m_chuanzhenqian="";
		private string m_chuanzhenhou="";
		private string m_youxiangqian="";	
		private string m_youxianghou="";	
		private string m_lianxiareahou="";
		private string m_dizhiqian="";
		private string m_dizhihou="";
		private string m_renshuqian="";
		private string m_renshuhou="";
		private string m_mingchengqian="";
		private string m_mingchenghou="";
		private string m_zhuyingchanpinqian="";
		private string m_qiyeleixingqian="";
		private string m_zhucezibenqian="";
		private string m_chenglishijianqian="";
		private string m_jingyingdidianqian="";
		private string m_jinkoueqian="";		
		private string m_wangzhiqian="";			
		private string m_zhuyinghangyeqian="";
		private string m_jingyingmoshiqian="";
		private string m_zhucediqian="";
		private string m_farendaibiaoqian="";
		private string m_yuangongrenshuqian="";
		private string m_zhuyingchanpinhou="";
		private string m_qiyeleixinghou="";
		private string m_zhucezibenhou="";
		private string m_chenglishijianhou="";
		private string m_jingyingdidianhou="";
		private string m_jinkouehou="";		
		private string m_wangzhihou="";
		private string m_zhuyinghangyehou="";
		private string m_jingyingmoshihou="";
		private string m_zhucedihou="";
		private string m_farendaibiaohou="";
		private string m_yuangongrenshuhou="";

		public string Jianjieqian
		{
			set{m_jianjieqian=value;}
		}

		public string Jianjiehou
		{
			set{m_jianjiehou=value;}
		}

		public string Lianxirenqian
		{
			set{m_lianxirenqian=value;}
		}

		public string Lianxirenhou
		{
			set{m_lianxirenhou=value;}
		}

		public string Dianhuaqian
		{
			set{m_dianhuaqian=value;}
		}

		public string Dianhuahou
		{
			set{m_dianhuahou=value;}
		}

		public string Lianxiareaqian
		{
			set{m_lianxiareaqian=value;}
		}

		public string Shoujiqian
		{
			set{m_shoujiqian=value;}
		}

		public string Shoujihou
		{
			set{m_shoujihou=value;}
		}

		public string Chuanzhenqian
		{
			set{m_chuanzhenqian=value;}
		}

		public string Chuanzhenhou
		{
			set{m_chuanzhenhou=value;}
		}

		public string Youxiangqian
		{
			set{m_youxiangqian=value;}
		}

		public string Youxianghou
		{
			set{ m_youxianghou=value;}
		}

		public string Lianxiareahou
		{
			set{m_lianxiareahou=value;}
		}
		public string Dizhiqian
		{
			set{m_dizhiqian=value;}
		}
		public string Dizhihou
		{
			set{m_dizhihou=value;}
		}
		public string Renshuqian
		{
			set{m_renshuqian=value;}
		}
		public string Renshuhou
		{
			set{m_renshuhou=value;}
		}
		public string Mingchengqian
		{
			set{m_mingchengqian=value;}
		}
		public string Mingchenghou
		{
			set{m_mingchenghou=value;}
		}
		public string Zhuyingchanpinqian
		{
			set{m_zhuyingchanpinqian=value;}
		}
		public string Qiyeleixingqian
		{
			set{m_qiyeleixingqian=value;}
		}

		public string Zhucezibenqian
		{
			set{m_zhucezibenqian=value;}
		}
		public string Chenglishijianqian
		{
			set{m_chenglishijianqian=value;}
		}
		public string Jingyingdidianqian
		{
			set{m_jingyingdidianqian=value;}
		}
		public string Jinkoueqian
		{
			set{m_jinkoueqian=value;}
		}
		public string Wangzhiqian
		{
			set{m_wangzhiqian=value;}
		}

		public string Zhuyinghangyeqian
		{
			set{m_zhuyinghangyeqian=value;}
		}
		public string Jingyingmoshiqian
		{
			set{m_jingyingmoshiqian=value;}
		}
		public string Zhucediqian
		{
			set{m_zhucediqian=value;}
		}
		public string Farendaibiaoqian
		{
			set{m_farendaibiaoqian=value;}
		}
		public string Yuangongrenshuqian
		{
			set{m_yuangongrenshuqian=value;}
		}

		public string Zhuyingchanpinhou
		{
			set{m_zhuyingchanpinhou=value;}
		}
		public string Qiyeleixinghou
		{
			set{m_qiyeleixinghou=value;}
		}
		public string Zhucezibenhou
		{
			set{m_zhucezibenhou=value;}
		}
		public string Chenglishijianhou
		{
			set{m_chenglishijianhou=value;}
		}
		public string Jingyingdidianhou
		{
			set{m_jingyingdidianhou=value;}
		}
		public string Jinkouehou
		{
			set{m_jinkouehou=value;}
		}

		public string Wangzhihou
		{
			set{m_wangzhihou=value;}
		}

		public string Zhuyinghangyehou
		{
			set{m_zhuyinghangyehou=value;}
		}

		public string Jingyingmoshihou
		{
			set{m_jingyingmoshihou=value;}
		}
		public string Zhucedihou
		{
			set{m_zhucedihou=value;}
		}

		public string Farendaibiaohou
		{
			set{m_farendaibiaohou=value;}
		}
		public string Yuangongrenshuhou
		{
			set{m_yuangongrenshuhou=value;}
		}

		private string m_zipqian="";
		private string m_ziphou="";
		public string Zipqian
		{
			set{m_zipqian=value;}
		}
		public string Ziphou
		{
			set{m_ziphou=value;}
		}

		private string m_xiangxibiaoshi="";
		private string m_lianxibiaoshi="";
		public string Xiangxibiaoshi
		{
			set{m_xiangxibiaoshi=value;}
		}
		public string Lianxibiaoshi
		{
			set{m_lianxibiaoshi=value;}
		}		
		/// <summary>
		/// Flags start false and m_rulename empty, so a Rule made with new Rule() has no name until
		/// Rulename is set.
		/// </summary>
		private bool m_isutf8=false;
		private string m_rulename="";
		private bool m_issurplus=false;
		public bool Isutf8
		{
			set{m_isutf8=value;}
		}
		public string Rulename
		{
			set{m_rulename=value;}
		}
		public bool Issurplus
		{
			set{m_issurplus=value;}
		}
		/// <summary>
		/// Empty until Usesurplusidentity is set; nothing in this class links it to m_issurplus, so
		/// the two change independently.
		/// </summary>
		private string m_usesurplusidentity="";
		public string Usesurplusidentity
		{
			set{m_usesurplusidentity=value;}
		}
		private string m_b_xiangxibiaoshi="";
		private string m_b_lianxibiaoshi="";			
		public string B_xiangxibiaoshi
		{
			set{m_b_xiangxibiaoshi=value;}
		}
		public string B_lianxibiaoshi
		{
			set{m_b_lianxibiaoshi=value;}
		}

		/// <summary>
		/// Twenty-two b_ pairs matching the plain qian/hou pairs above, all starting empty;
		/// m_yuangongrenshuqian and m_yuangongrenshuhou have no b_ counterpart.
		/// </summary>
		private string m_b_mingchengqian="";
		private string m_b_mingchenghou="";
		private string m_b_jianjieqian="";
		private string m_b_jianjiehou="";
		private string m_b_qiyeleixingqian="";
		private string m_b_qiyeleixinghou="";
		private string m_b_zhuyingchanpinqian="";
		private string m_b_zhuyingchanpinhou="";
		private string m_b_zhuyinghangyeqian="";
		private string m_b_zhuyinghangyehou="";
		private string m_b_jingyingdidianqian="";
		private string m_b_jingyingdidianhou="";
		private string m_b_zhucediqian="";
		private string m_b_zhucedihou="";
		private string m_b_zhucezibenqian="";
		private string m_b_zhucezibenhou="";
		private string m_b_renshuqian="";
		private string m_b_renshuhou="";
		private string m_b_farendaibiaoqian="";
		private string m_b_farendaibiaohou="";
		private string m_b_jinkoueqian="";
		private string m_b_jinkouehou="";
		private string m_b_jingyingmoshiqian="";
		private string m_b_jingyingmoshihou="";
		private string m_b_chenglishijianqian="";
		private string m_b_chenglishijianhou="";
		private string m_b_zipqian="";
		private string m_b_ziphou="";
		private string m_b_wangzhiqian="";
		private string m_b_wangzhihou="";
		private string m_b_dizhiqian="";
		private string m_b_dizhihou="";
		private string m_b_shoujiqian="";
		private string m_b_shoujihou="";
		private string m_b_youxiangqian="";
		private string m_b_youxianghou="";
		private string m_b_dianhuaqian="";
		private string m_b_dianhuahou="";
		private string m_b_chuanzhenqian="";
		private string m_b_chuanzhenhou="";
		private string m_b_lianxirenqian="";
		private string m_b_lianxirenhou="";
		private string m_b_lianxiareaqian="";
		private string m_b_lianxiareahou="";		
		public string B_mingchengqian
		{
			set{m_b_mingchengqian=value;}
		}
		public string B_mingchenghou
		{
			set{m_b_mingchenghou=value;}
		}
		public string B_jianjieqian
		{
			set{m_b_jianjieqian=value;}
		}
		public string B_jianjiehou
		{
			set{m_b_jianjiehou=value;}
		}		
		public string B_qiyeleixingqian
		{
			set{m_b_qiyeleixingqian=value;}
		}
		public string B_qiyeleixinghou
		{
			set{m_b_qiyeleixinghou=value;}
		}
		public string B_zhuyingchanpinqian
		{
			set{m_b_zhuyingchanpinqian=value;}
		}
		
		public string B_zhuyingchanpinhou
		{
			set{m_b_zhuyingchanpinhou=value;}
		}
		public string B_zhuyinghangyeqian
		{
			set{m_b_zhuyinghangyeqian=value;}
		}
		public string B_zhuyinghangyehou
		{
			set{ m_b_zhuyinghangyehou=value;}
		}
		public string B_jingyingdidianqian
		{
			set{m_b_jingyingdidianqian=value;}
		}
		public string B_jingyingdidianhou
		{
			set{m_b_jingyingdidianhou=value;}
		}
		public string B_zhucediqian
		{
			set{m_b_zhucediqian=value;}
		}
		public string B_zhucedihou
		{
			set{m_b_zhucedihou=value;}
		}
		public string B_zhucezibenqian
		{
			set{m_b_zhucezibenqian=value;}
		}
		public string B_zhucezibenhou
		{
			set{m_b_zhucezibenhou=value;}
		}
		public string B_renshuqian
		{
			set{m_b_renshuqian=value;}
		}
		public string B_renshuhou
		{
			set{ m_b_renshuhou=value;}
		}
		public string B_farendaibiaoqian
		{
			set{ m_b_farendaibiaoqian=value;}
		}
		public string B_farendaibiaohou
		{
			set{m_b_farendaibiaohou=value;}
		}
		public string B_jinkoueqian
		{
			set{m_b_jinkoueqian=value;}
		}
		public string B_jinkouehou
		{
			set{m_b_jinkouehou=value;}
		}
		public string B_jingyingmoshiqian
		{
			set{m_b_jingyingmoshiqian=value;}
		}
		public string B_jingyingmoshihou
		{
			set{m_b_jingyingmoshihou=value;}
		}
		public string B_chenglishijianqian
		{
			set{m_b_chenglishijianqian=value;}
		}
		public string B_chenglishijianhou
		{
			set{m_b_chenglishijianhou=value;}
		}
		public string B_zipqian
		{
			set{m_b_zipqian=value;}
		}
		public string B_ziphou
		{
			set{m_b_ziphou=value;}
		}
		public string B_wangzhiqian
		{
			set{m_b_wangzhiqian=value;}
		}
		public string B_wangzhihou
		{
			set{m_b_wangzhihou=value;}
		}
		public string B_dizhiqian
		{
			set{ m_b_dizhiqian=value;}
		}
		public string B_dizhihou
		{
			set{ m_b_dizhihou=value;}
		}
		public string B_shoujiqian
		{
			set{m_b_shoujiqian=value;}
		}
		public string B_shoujihou
		{
			set{ m_b_shoujihou=value;}
		}
		public string B_youxiangqian
		{
			set{m_b_youxiangqian=value;}
		}
		public string B_youxianghou
		{
			set{m_b_youxianghou=value;}
		}
		public string B_dianhuaqian
		{
			set{ m_b_dianhuaqian=value;}
		}
		public string B_dianhuahou
		{
			set{m_b_dianhuahou=value;}
		}
		public string B_chuanzhenqian
		{
			set{ m_b_chuanzhenqian=value;}
		}
		public string B_chuanzhenhou
		{
			set{m_b_chuanzhenhou=value;}
		}
		public string B_lianxirenqian
		{
			set{ m_b_lianxirenqian=value;}
		}
		public string B_lianxirenhou
		{
			set{ m_b_lianxirenhou=value;}
		}
		public string B_lianxiareaqian
		{
			set{ m_b_lianxiareaqian=value;}
		}
		public string B_lianxiareahou
		{
			set{m_b_lianxiareahou=value;}
		}
		/// <summary>
		/// Starts at 1, not 0; the setter accepts any int with no range check.
		/// </summary>
		private int m_completedtype=1;
		public int Completedtype
		{
			set{m_completedtype=value;}
		}

		#endregion
	}
	#endregion
	#region 规则运行类
	/// <summary>
	/// Stores URL strings, identifiers, three Encoding objects, a start number and step, and
	/// PostData entries, all through setters or the nine-argument constructor.
	/// </summary>
	[Serializable]
	public class CompanyUrlRule
	{
		private string m_aurlfront="";
		private string m_aurlback="";
		private string m_suburlidentity="";
		private string m_suburlidentitysplit="";
		/// <summary>
		/// Field initializers run for every new instance, so each object looks up code page 936 for
		/// its gather, URL and post encodings; the nine-argument constructor then replaces only the
		/// gather encoding.
		/// </summary>
		private System.Text.Encoding m_gatherencoding=System.Text.Encoding.GetEncoding(936);
		/// <summary>
		/// Both start at 1, whereas a PostData built without a step starts at 0.
		/// </summary>
		private int m_startnum=1;
		private int m_step=1;
		/// <summary>
		/// Null until set by Postdatas or the nine-argument constructor; as an ArrayList it takes
		/// elements of any type, and only the constructor's foreach casts them to PostData.
		/// </summary>
		private ArrayList m_postdatas=null;
		private PostData m_cutpagepostdata=null;

		/// <summary>
		/// When read from a stream that lacks them, m_aurl and m_postdatalist come back null, the
		/// two encodings null, and both bools false, including m_isencoding, whose initializer is
		/// true.
		/// </summary>
		[OptionalField]private string m_aurl="";
		[OptionalField]private System.Text.Encoding m_urlencoding=System.Text.Encoding.GetEncoding(936);
		[OptionalField]private System.Text.Encoding m_postencoding=System.Text.Encoding.GetEncoding(936);
		[OptionalField]private bool m_isuseclientarl=false;
		[OptionalField]private string m_postdatalist="";
		[OptionalField]private bool m_isencoding=true;
		public Encoding Urlencoding
		{
			set{m_urlencoding=value;}
		}
		public Encoding Postencoding
		{
			set{m_postencoding=value;}
		}
		public bool Isuse
		{
			set{m_isuseclientarl=value;}
		}
		public string Aurl
		{
			set{m_aurl=value;}
		}
		public string Postdatalist
		{
			set{m_postdatalist=value;}
		}
		public bool Isencoding
		{
			set{m_isencoding=value;}
		}
		/// <summary>
		/// Stores the caller's list reference itself, so later changes to that list show up here;
		/// the constructor instead builds a new list of copies.
		/// </summary>
		public ArrayList Postdatas
		{
			set{m_postdatas=value;}
		}
		/// <summary>
		/// Keeps the caller's object itself, not a PostData copy as the constructor makes.
		/// </summary>
		public PostData Cutpagepostdata
		{
			set{m_cutpagepostdata=value;}
		}
		public string Urlfront
		{
			set{m_aurlfront=value;}
		}
		public string Urlback
		{
			set{m_aurlback=value;}
		}
		public string Subidentity
		{
			set{m_suburlidentity=value;}
		}
		public string Suburlspliter
		{
			set{m_suburlidentitysplit=value;}
		}
		public Encoding Gatherencoding
		{
			set{m_gatherencoding=value;}
		}
		public int Startnum
		{
			set{m_startnum=value;}
		}
		public int Setp
		{
			set{m_step=value;}
		}
		/// <summary>
		/// Leaves every field at its initializer, so m_postdatas and m_cutpagepostdata stay null.
		/// </summary>
		public CompanyUrlRule()
		{
		}
		static CompanyUrlRule()
		{
			EasysLib.Startup();
		}
		/// <summary>
		/// Sets the first seven fields from the arguments as given, storing null strings or a null
		/// encoding unchanged. The cut-page entry and the list are copied instead of referenced, so
		/// later setter calls on the caller's PostData objects don't change this rule's copies.
		/// </summary>
		public CompanyUrlRule(		  
						string aurlfront,
			              string aurlback,
						  string suburlidentiy,
						  string suburlsplitid,
			              System.Text.Encoding gatherencoding,
					      int startnum,int step,
						  PostData cutpagepostdata,
						  ArrayList postdatas
			              )
		{				
			m_aurlfront=aurlfront;
			m_aurlback=aurlback;
			m_suburlidentity=suburlidentiy;
			m_suburlidentitysplit=suburlsplitid;
			m_gatherencoding=gatherencoding;
			m_startnum=startnum;
			m_step=step;
			// A null argument leaves m_cutpagepostdata null; otherwise the copy carries name,
			// const flag, start value and step, with IsCutPage and IsKey false even when the
			// argument's were true.
			if(cutpagepostdata!=null)
				m_cutpagepostdata=new PostData(cutpagepostdata);
			if(postdatas!=null)
			{
				ArrayList list=new ArrayList();
				// foreach casts each element to PostData: an element of another type throws
				// InvalidCastException, and a null element reaches the copy constructor, which
				// dereferences it. A list of three entries yields a new list of three copies in
				// the same order.
				foreach (PostData p in postdatas)
				{

					list.Add(new PostData(p));
				}
				// Assigned only after every element is copied, so an exception inside the loop
				// leaves m_postdatas null from its initializer.
				m_postdatas=list;
			}

		}

	}
	#endregion
	/// <summary>
	/// Holds a Task reference and an optional AutoResetEvent; unlike the other classes here it is
	/// neither Serializable nor derived from EventArgs.
	/// </summary>
	public class CloseTaskEventArgs
	{   
		private Task mCloseTask;
		public Task CloseTask
		{
			set{mCloseTask =value;}
		}
		/// <summary>
		/// Stores the given task as is, null included; the start lock is left unset here.
		/// </summary>
		public CloseTaskEventArgs(Task task)
		{			
			mCloseTask=task;
		}
		static CloseTaskEventArgs()
		{
			EasysLib.Startup();
		}
		/// <summary>
		/// Null until Startlock is set; this class only holds the event and never signals or waits
		/// on it.
		/// </summary>
		private System.Threading.AutoResetEvent mStartLock;
		public System.Threading.AutoResetEvent Startlock
		{
			set{mStartLock=value;}
		}
	}
	/// <summary>
	/// Fields carry no OptionalField; the constructor creates an empty Hashtable, and Urls can
	/// replace it with any table, null included.
	/// </summary>
	[Serializable]
	public class State
	{
		private int _SubClassNum=0;//目录信息数目
		/// <summary>
		/// The page count starts at 1 while the other two counts start at 0, so a fresh State
		/// already reports one page.
		/// </summary>
		private int _GatheredPageNum=1;//已采集的列表页数
		private int _GatheredRowNum=0;//已采集的内容数目
		private Hashtable _urls=null;//已经采集的url列表
		public State()
		{
			_urls=new Hashtable();
		}
		static State()
		{
			EasysLib.Startup();
		}
		public int SubClassNum
		{
			set{_SubClassNum=value;}
		}
		public int GatheredPageNum
		{
			set{_GatheredPageNum=value;}
		}
		public int GatheredRowNum
		{
			set{_GatheredRowNum=value;}
		}
		public Hashtable Urls
		{
			set{_urls=value;}
		}
	}
	
}
