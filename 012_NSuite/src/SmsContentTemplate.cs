/*
 * A plain SMS template record; ToString returns only the title, so anything that shows it as text
 * shows its title.
 */
namespace NSuite
{
    public class SmsContentTemplate
    {
        public string id;
        public string title;
        public string content;
        public string createTime;
        public string type;

        public override string ToString()
        {
            return title;
        }
    }
}
