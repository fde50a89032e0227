/*
 * Holds one tab-separated row of the auto-bind table: an ID, a bound class name, a type id and
 * name, and a class id and name. Load either parses all six columns or, when
 * DataProvider.IsDelayLoad is set, stores the row and parses only the ID. The first getter to find
 * mIsInit false then calls Init to parse the rest.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Garrevex
{
    public class Tab_AutoBindBase : IDataUnit
    {
        //ID
        private int m_Id;
        //绑定的类名
        private string m_Name;
        //绑定对象的类型Id
        private int m_Type;
        //绑定对象的类型
        private string m_TypeName;
        //绑定对象的类
        private int m_Class;
        //绑定对象的类的名称
        private string m_ClassName;
        private bool mIsInit;
        private string dataRow = string.Empty;
        //ID
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        //绑定的类名
        public string Name
        {
            get { if(!mIsInit){Init();} return m_Name; }
            set { m_Name = value; }
        }
        //绑定对象的类型Id
        public int Type
        {
            get { if(!mIsInit){Init();} return m_Type; }
            set { m_Type = value; }
        }
        //绑定对象的类型
        public string TypeName
        {
            get { if(!mIsInit){Init();} return m_TypeName; }
            set { m_TypeName = value; }
        }
        //绑定对象的类
        public int Class
        {
            get { if(!mIsInit){Init();} return m_Class; }
            set { m_Class = value; }
        }
        //绑定对象的类的名称
        public string ClassName
        {
            get { if(!mIsInit){Init();} return m_ClassName; }
            set { m_ClassName = value; }
        }
        public void Load(string dataRow)
        {
            // In delayed mode only the text before the first tab is parsed. A row with no tab
            // makes Substring(0, -1) throw.
            if(DataProvider.IsDelayLoad){ this.dataRow = dataRow; m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); return; } { }
            string[] items = dataRow.Split('\t');
           
            // The eager branch needs at least six columns; columns 0, 2 and 4 must be integers, or
            // int.Parse throws.
            m_Id = int.Parse(items[0]);
            m_Name = items[1];
            m_Type = int.Parse(items[2]);
            m_TypeName = items[3];
            m_Class = int.Parse(items[4]);
            m_ClassName = items[5];
            mIsInit = true;
        } 
    	public int GetId()
    	{
    	    return Id;
    	}  	
        /// <summary>
        /// Reparses the stored row once, sets mIsInit so no getter calls it again, and clears the
        /// stored text.
        /// </summary>
        private void Init()
        {
            string[] items = dataRow.Split('\t');
           	 
            m_Name = items[1];
            m_Type = int.Parse(items[2]);
            m_TypeName = items[3];
            m_Class = int.Parse(items[4]);
            m_ClassName = items[5];
            mIsInit = true;
            dataRow = string.Empty;
        }    }
}
