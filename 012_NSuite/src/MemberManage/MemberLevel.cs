/*
 * Holds the settings of one member tier and the state of one member. MemberLevel stores an ID, a
 * name, a description, and an amount paired with points, from which Rate derives points per unit
 * of amount. Its name and description getters never return null, and ToString gives a fixed label
 * for an unnamed tier. MemberInfo is a plain record of a member's ID, tier and balances.
 */
using System.Windows.Forms;

namespace NSuite.MemberManage
{
    public class MemberLevel
    {
        private string memberLevelID = string.Empty;
        private string levelName = string.Empty;
        private int amount = 0;
        private int points = 0;
        private string description = string.Empty;

        /// <summary>
        /// Points per unit of amount: amount 200 and points 50 give 0.25; a zero amount returns 0
        /// instead of dividing by zero.
        /// </summary>
        public float Rate
        {
            get
            {
                if (amount == 0 || points == 0)
                    return 0;
                return (float)points / amount;
            }
        }

        public string ID
        {
            get
            {
                return memberLevelID;
            }
            set
            {
                memberLevelID = value;
            }
        }

        public string LevelName
        {
            get
            {
                // A null name is returned as an empty string, so callers need no null check.
                if (string.IsNullOrEmpty(levelName))
                {
                    return string.Empty;
                }
                else
                    return levelName;
            }
            set
            {
                levelName = value;
            }
        }

        public int Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
            }
        }

        public int Point
        {
            get
            {
                return points;
            }
            set
            {
                points = value;
            }
        }

        public string Description
        {
            get
            {
                if (string.IsNullOrEmpty(description))
                {
                    return string.Empty;
                }
                else
                    return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// A null or empty name falls back to a fixed placeholder label.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(LevelName))
                return "未命名";
            else
                return levelName;
        }
    }

    public class MemberInfo
    {
        public string memberID;
        /// <summary>
        /// Starts with an empty tier so a new MemberInfo never has a null memberLevel.
        /// </summary>
        public MemberLevel memberLevel = new MemberLevel();
        public int points;
        public int countbalance;
        public int cashbalance;
    }
}
