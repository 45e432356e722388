/*
 * Plain data records for links, contacts, reminders, SMS history, tasks, templates, agents,
 * assignments and labels, each a struct of public fields with no methods. Because they are value
 * types, assigning or passing one copies its fields. Members such as the List, Image and
 * ListViewItem fields are references, so a copy still shares those objects with the original. A
 * default instance has null strings and lists and DateTime.MinValue dates, so readers must check
 * for these before use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    public struct LinkGroup
    {
        public string lableId;
        public string lableName;
        public List<SimpleContactItem> ContactList;
    }

    public struct LinkInfo
    {
        public string id;
        public string Name;
    }

    /// <summary>
    /// Unlike ContactPerson in NSuite.ContactEdit, this record keeps sex and birthday as strings
    /// and uses the T_Phone, T_Address and T_Email types. Values moving between the two records
    /// therefore need explicit conversion.
    /// </summary>
    public struct LinkMan
    {
        public string Id;
        public T_Phone Phone;
        public T_Address Address;
        public T_Email Email;
        public string surName;
        public string name;
        public string sex;
        public string Company;
        public string Department;
        public string Duty;
        public string Description;
        public string CreatTime;
        public string ModifyTime;
        public Image image;
        public string birthday;
        public string PYM;
        public string Full_PYM;
        public string GroupINfo;
        public string EditType;
        public string CallId;
        public CState PhoneState;
        /// <summary>
        /// Three separate tag lists that nothing in the struct keeps in step, so filling one leaves
        /// the others as they were, null by default.
        /// </summary>
        public List<TagItem> AllContactTagItems;
        public List<TagItem> SelectedContactTagItems;
        public List<TagItem> UpdateContactTagItems;
    }

    public struct ReminderItem
    {
        public string id;
        public DateTime remindtime;
        public ReminderType Type;
    }

    public struct SmsHist
    {
        public string id;
        public List<SmsReceiver> receiver;
        public string boundTime;
        public string ani;
        public string content;
    }

    public struct SmsHistory
    {
        public string id;
        public string LinkManId;
        public string LinkManName;
        public string sTime;
        public string ani;
        public string dnis;
        public EnumBoundType smsType;
        public string content;
    }

    public struct SmsReceiver
    {
        public string smsId;
        public string linkmanId;
        public string linkmanName;
        public string phoneNumber;
    }

    public struct TaskItem
    {
        public string id;
        public string title;
        public DateTime remindtime;
        public DateTime etime;
        public int classId;
        public DateTime delaytime;
        public int RemindCount;
        /// <summary>
        /// Holds a reference to a list-view row, so every copy of this struct points at the same
        /// ListViewItem.
        /// </summary>
        public ListViewItem LstvItem;
        public string RemindType;
    }

    public struct TemplateItem
    {
        public string id;
        public string Titel;
        public string Content;
        public string Category;
    }

    public struct pmAgent
    {
        public int Id;
        public string Name;
        public string Address;
        public telStruct Tel;
        public string PYM;
        public string Full_PYM;
        public int group;
        public int m_type;
        public int m_expand;
    }

    public struct sAssignment
    {
        public string id;
        public string title;
        public string content;
        public DateTime startDate;
        public DateTime endDate;
        /// <summary>
        /// needRemind, type and status are strings, not the TaskNeedRemind, TaskType or TaskStatus
        /// enums, so using them as those enums needs explicit conversion.
        /// </summary>
        public string needRemind;
        public DateTime remindTime;
        public string type;
        public string status;
        public DateTime createdTime;
        public DateTime updatedTime;
        public string relatedId;
        public DateTime accomplishedTime;
        public DateTime delayTime;
        public bool isDelete;
    }

    public struct sLabel
    {
        public string id;
        public string name;
        public string isShow;
        public string status;
    }

    public struct sMenuParam
    {
        public int rowIdx;
        public int colIdx;
        public string taskId;
    }

    public struct telStruct
    {
        public string Id;
        public string TelHome;
        public string TelOfice;
        public string TelMobile;
    }
}
