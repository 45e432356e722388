using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.LinkmanManage;
using Tests.Database;
using Xunit;
using Xunit.Abstractions;

namespace Tests.NSuiteContacts
{
    public class Scratch
    {
        private readonly ITestOutputHelper m_Out;
        public Scratch(ITestOutputHelper output) { m_Out = output; }

        private static object Call(string type, string method, params object[] args)
        {
            Type t = typeof(DAOForSQLServerCE).Assembly.GetType(type, true);
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(null, args); }
                    catch (ArgumentException) { }
                }
            }
            throw new MissingMethodException(type, method);
        }

        private const string LM = "NSuite.LinkmanManage.LinkmanManager";

        private static Linkman Add(string name, string mobile, DateTime birthday)
        {
            return (Linkman)Call(LM, "UpdateLinkman", "", name, "", Gender.Male, birthday, "公司", "", "", "", "",
                mobile, "", "", "", "", "备注", "家", "", "", "", "", "", "", "");
        }

        [Fact]
        public void Explore()
        {
            pmSys.Connectstring = TemplateDatabase.Copy();
            DAOForSQLServerCE.Instance.Ini();
            Linkman a = Add("张三", "13800000001", DateTime.Today.AddDays(1).AddYears(-30));
            Linkman b = Add("李四", "13800000002", DateTime.MinValue);
            Linkman c = Add("王五", "13800000003", DateTime.MinValue);
            m_Out.WriteLine("ids " + a.ID + " " + b.ID + " " + c.ID);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetAllLinkman"))
                m_Out.WriteLine("all " + l.Name + " " + l.pym + " " + l.MobilePhone);
            Linkman got = (Linkman)Call(LM, "GetLinkmanInfoByID", a.ID);
            m_Out.WriteLine("got " + got.Name + " " + got.MobilePhone + " " + got.Note + " " + got.Birthday);
            string gid = (string)Call("NSuite.LabelManager", "AddData", "朋友", "1", "1");
            m_Out.WriteLine("gid " + gid);
            TagInformationManager tags = (TagInformationManager)Call(LM, "GetContactTags", a.ID);
            m_Out.WriteLine("tags " + tags.AllTags.Count);
            foreach (TagItem t in tags.AllTags) t.Selected = true;
            m_Out.WriteLine("upd " + Call(LM, "UpdateLinkmanTagItem", a.ID, tags.AllTags));
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetLinkmanByLabel", gid))
                m_Out.WriteLine("grp " + l.Name);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetNoGroupLinkman"))
                m_Out.WriteLine("nogrp " + l.Name);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetRecentBirthdayLinkman"))
                m_Out.WriteLine("birth " + l.Name);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetRecentModifiedLinkman"))
                m_Out.WriteLine("mod " + l.Name);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetRecentLinksLinkman"))
                m_Out.WriteLine("recent " + l.Name);
            foreach (LinkGroupNode g in (List<LinkGroupNode>)Call(LM, "GetLinkGroupNode"))
                m_Out.WriteLine("node " + g.ToString());
            DataTable table = new DataTable();
            table.Columns.Add("a"); table.Columns.Add("b"); table.Columns.Add("c");
            table.Rows.Add("手机号码", "Phone0", "02511112222");
            EnumExecResult r; string ex = "";
            m_Out.WriteLine("quick " + DAOForSQLServerCE.Instance.QuickAddContact("02511112222", "赵六", table, out r, ref ex) + " " + r + ex);
            m_Out.WriteLine("quickmod " + DAOForSQLServerCE.Instance.QuickModifyContact("02511113333", b.ID, "李四", table, out r, ref ex) + " " + r + ex);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetAllLinkman"))
                m_Out.WriteLine("all2 " + l.Name + " " + l.pym + " " + l.MobilePhone);
            bool show = false;
            m_Out.WriteLine("delgrp " + DBQuery.DeleteGroupLinkman(gid, new List<Linkman>((List<Linkman>)Call(LM, "GetLinkmanByLabel", gid)), false, ref show));
            DBQuery.DeleteTag(gid);
            foreach (Linkman l in (List<Linkman>)Call(LM, "GetAllLinkman"))
                m_Out.WriteLine("all3 " + l.Name);
        }
    }
}
