/*
 * A TagItem whose constructor sets HostType to FilterType.Person.
 */
namespace NSuite
{
    /// <summary>
    /// 联系人的标签
    /// </summary>
    public class PersonTagItem : TagItem
    {
        public PersonTagItem(string id, string name)
            : base(id, name)
        {
            HostType = FilterType.Person;
        }
    }
}
