/*
 * Holds one named value with a start value, a step and const, key and cut-page flags, written only
 * through setters and constructors; its static constructor calls EasysLib.Startup once, before the
 * type's first use.
 */
using System;
using System.Runtime.Serialization;
namespace nongyecaiji
{
	[Serializable]
	public class PostData
	{
		private string m_name;
		private bool m_isconst=true;
		private object m_startvalue;
		private int m_step=0;
		[OptionalField]private bool m_iskey=false;
		[OptionalField]private bool  m_iscutpage=false;
		public bool IsCutPage
		{
			set{m_iscutpage=value;}
		}
		public string Name
		{
			set{m_name=value;}
		}
		public bool IsConst
		{
			set{m_isconst=value;}
		}
		public object StartValue
		{
			set{m_startvalue=value;}
		}
		public int Setp
		{
			set{m_step=value;}
		}
		public PostData(string name,bool isconst,object startvalue,int step)
		{
			m_name=name;
			m_isconst=isconst;
			m_startvalue=startvalue;
			m_step=step;
		}
		public PostData(string name, object startvalue)
		{
			m_name=name;
			m_startvalue=startvalue;
		}
		public PostData(string name, object startvalue, int step)
		{
			m_name=name;
			m_startvalue=startvalue;
			m_step=step;
		}

		public PostData()
		{
		}
		/// <summary>
		/// Copies name, const flag, start value and step; the start value object is shared rather
		/// than cloned, and IsKey and IsCutPage on the copy stay false.
		/// </summary>
		public PostData(PostData p)
		{
			m_name=p.m_name;
			m_isconst=p.m_isconst;
			m_startvalue=p.m_startvalue;
			m_step=p.m_step;
		}
		public bool IsKey
		{
			set
			{
				m_iskey=value;
			}
		}
		static PostData()
		{
			EasysLib.Startup();
		}
	}
}
