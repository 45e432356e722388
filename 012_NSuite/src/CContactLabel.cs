/*
 * A contact label holding an id, a name and a status, exposing the id and name read-only and
 * displaying as its name.
 */
namespace NSuite
{
    public class CContactLabel
    {
        public string Id;
        public string name;
        public string status;

        public string ID
        {
            get
            {
                return this.Id;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
