/*
 * Reads and writes product rows in T_Product through my_odbc and maps each row to a Product
 * object. Each ProductManager method opens its own my_odbc connection from pmSys.Connectstring,
 * runs one query or write, and disconnects in finally, so calls share no connection state. Reads
 * only see rows with IsDeleted='0'. DeleteProduct sets that flag to '1', which hides the product
 * from every read here. Caller values placed in SQL text pass through EscapeSqlValue. Exceptions
 * are caught inside each method, so callers see failure only as an empty list, a null, an empty ID
 * or false.
 */
using System;
using System.Collections.Generic;
using CommonLogger;

namespace NSuite.ProductManage
{
    /// <summary>
    /// Has only static methods and no fields, so each call builds and tears down its own
    /// connection.
    /// </summary>
    public class ProductManager
    {
        /// <summary>
        /// 获得所有有效的产品名称和ID
        /// </summary>
        /// <returns></returns>
        public static List<Product> GetAllProductList()
        {
            List<Product> lst = new List<Product>();
            // Declared outside try so finally can disconnect it. It stays null if the constructor
            // throws, and the null check in finally covers that case.
            my_odbc rs = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                string strSql = "select ID,Name,Price,Credits,CreatorID,Description from T_Product where IsDeleted='0'";

                // my_odbc_find returns a row count, and the columns are read right after it, so a
                // positive count is treated as a current row being ready to read.
                int count = rs.my_odbc_find(strSql);

                while (count > 0)
                {
                    string id=string.Empty;
                    string name = string.Empty;
                    decimal price = new decimal(0);
                    string description = string.Empty;
                    int credits = 0;
                    string creatorID = string.Empty;

                    // Each column is read into its local by name. The out overload is picked by
                    // the local's type (string, decimal or int), and that overload does any
                    // conversion.
                    rs.my_odbc_result("ID", out id);
                    rs.my_odbc_result("Name", out name);
                    rs.my_odbc_result("Price", out price);
                    rs.my_odbc_result("Credits", out credits);
                    rs.my_odbc_result("CreatorID", out creatorID);
                    rs.my_odbc_result("Description", out description);

                    // Advancing before the record is built is harmless because the values are
                    // already in locals. When the returned count drops to 0 or below, the loop
                    // ends after this record is added.
                    count = rs.my_odbc_nextrows(1);
                    Product record = new Product();
                    record.ID = id;
                    record.Name = name;
                    decimal result = new decimal(0);
                    // Round-trips the decimal through its text form. Parsing its own ToString
                    // under the same culture yields the same value, so 12.50 stays 12.50; a failed
                    // parse would leave 0.
                    decimal.TryParse(price.ToString(), out result);
                    record.Price = result;
                    // Same round trip for credits; TryParse writes 0 into credits if parsing
                    // fails.
                    int.TryParse(credits.ToString(), out credits);
                    record.Credits = credits;
                    record.Description = description;
                    record.CreatorID = creatorID;
                    lst.Add(record);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and failure alike. Because the catch above swallows any
                // exception, the list returned holds the products read before the failure,
                // possibly none.
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return lst;
        }

        /// <summary>
        /// 根据ID获取产品信息
        /// </summary>
        /// <param name="productID"></param>
        public static Product GetProductByID(string productID)
        {
            // Stays null unless a matching undeleted row is found, so a null return means either
            // "not found" or "query failed".
            Product re = null;
            my_odbc rs = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                // The ID is escaped and put inside a quoted literal. Only the first matching row
                // is read.
                string strSql = "select Name,Price,Credits,Description,CreatorID from T_Product where IsDeleted='0' and ID='" + EscapeSqlValue(productID) + "'";

                int count = rs.my_odbc_find(strSql);

                if (count > 0)
                {
                    string name = string.Empty;
                    decimal price = new decimal(0);
                    string description = string.Empty;
                    int credits = 0;
                    string creatorID = string.Empty;

                    rs.my_odbc_result("Name", out name);
                    rs.my_odbc_result("Price", out price);
                    rs.my_odbc_result("Credits", out credits);
                    rs.my_odbc_result("CreatorID", out creatorID);
                    rs.my_odbc_result("Description", out description);
                    re = new Product();
                    // ID comes from the argument rather than the row, since the query does not
                    // select it.
                    re.ID = productID;
                    re.Name = name;

                    decimal result = new decimal(0);
                    decimal.TryParse(price.ToString(), out result);

                    int.TryParse(credits.ToString(), out credits);
                    re.Credits = credits;
                    re.CreatorID = creatorID;
                    re.Price = result;
                    re.Description = description;
                }


            }
            catch (Exception)
            {
            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return re;
        }

        /// <summary>
        /// 根据产品名称获取产品信息
        /// </summary>
        /// <param name="productName"></param>
        public static Product GetProductByName(string productName)
        {
            Product re = null;
            my_odbc rs = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                // Matches Name exactly after escaping. If several undeleted products share the
                // name, only the first row returned is used.
                string strSql = "select ID,Price,Credits,CreatorID,Description from T_Product where IsDeleted='0' and Name='" + EscapeSqlValue(productName) + "'";

                int count = rs.my_odbc_find(strSql);

                if (count > 0)
                {
                    string id = string.Empty;
                    string name = string.Empty;
                    decimal price = new decimal(0);
                    string description = string.Empty;
                    int credits = 0;
                    string creatorID = string.Empty;

                    rs.my_odbc_result("ID", out id);
                    rs.my_odbc_result("Price", out price);
                    rs.my_odbc_result("Description", out description);
                    rs.my_odbc_result("Credits", out credits);
                    rs.my_odbc_result("CreatorID", out creatorID);

                    re = new Product();
                    re.ID = id;
                    // Name is the argument itself; the query selects every other column.
                    re.Name = productName;

                    decimal result = new decimal(0);
                    decimal.TryParse(price.ToString(), out result);

                    int.TryParse(credits.ToString(), out credits);
                    re.Credits = credits;
                    re.CreatorID = creatorID;
                    re.Price = result;
                    re.Description = description;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return re;
        }
        /// <summary>
        /// 增加一个产品
        /// </summary>
        /// <param name="name"></param>
        /// <returns>成功返回产品ID,失败返回空字符串</returns>
        public static string AddProduct(string name, decimal price, string description, int credits)
        {
            bool isSuccess = false;
            // The key is generated before the insert and is what the caller gets back on success.
            string id = Functions.GetUniqueKey();
            my_odbc rs = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                // The write pattern is set_new, then one my_odbc_set per column, then
                // my_odbc_addnew with the table name.
                rs.my_odbc_set_new();
                rs.my_odbc_set("ID", id);
                rs.my_odbc_set("Name", name);
                rs.my_odbc_set("Price", price);
                rs.my_odbc_set("Description", description);
                rs.my_odbc_set("Credits", credits);
                // CreatorID is taken from the current user in the UserData singleton, not from a
                // parameter.
                rs.my_odbc_set("CreatorID", NSuite.User.UserData.Instance.UserID);
                rs.my_odbc_addnew("T_Product");
                // Reached only if the insert call did not throw. isSuccess then decides between
                // returning the new ID and an empty string.
                isSuccess = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }

            if (isSuccess)
                return id;
            else
                return string.Empty;
        }


        /// <summary>
        /// 更新一个产品信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Product UpdateProduct(string id, string name, decimal price, string description, int credits)
        {
            bool isSuccess = false;
            my_odbc rs = null;
            Product record = null;
            try
            {
                rs = new my_odbc(pmSys.Connectstring);
                rs.my_odbc_set_new();
                rs.my_odbc_set("Name", name);
                rs.my_odbc_set("Description", description);
                rs.my_odbc_set("Price", price);
                rs.my_odbc_set("Credits", credits);
                // SyncStat is reset to 0 on every update, as DeleteProduct also does.
                rs.my_odbc_set("SyncStat", 0);

                // The WHERE clause is passed as text, with the id escaped before it is quoted.
                rs.my_odbc_update("T_Product", "ID='" + EscapeSqlValue(id) + "'");
                isSuccess = true;

                // The returned record is built from the arguments, not re-read from the table. Its
                // CreatorID is never set, so that getter yields an empty string. Null is returned
                // if anything above threw.
                record = new Product();
                record.ID = id;
                record.Name = name;
                record.Price = price;
                record.Description = description;
                record.Credits = credits;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return record;
        }

        /// <summary>
        /// 根据ID删除一个产品信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true</returns>
        public static bool DeleteProduct(string id)
        {
            bool isSuccess = false;
            my_odbc rs = null;
            try
            {

                rs = new my_odbc(pmSys.Connectstring);
                // Soft delete: the row stays in T_Product with IsDeleted='1', which the
                // IsDeleted='0' filter in the read methods excludes. SyncStat goes back to '0'.
                rs.my_odbc_do("update T_Product set IsDeleted = '1',SyncStat='0' where ID = '" + EscapeSqlValue(id) + "'");
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, a failure here is logged before false is
                // returned.
                CommonLogger.Logger.ERROR("ProductManager", "DeleteProduct".PadRight(30), ex.Message, ex.StackTrace );
            }
            finally
            {
                if (rs != null)
                    rs.my_odbc_disconnect();
            }
            return isSuccess;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal; for example
        /// O'Brien becomes O''Brien. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("'", "''");
        }
    }


    /// <summary>
    /// Marked Serializable, so its six private fields are what serialization stores.
    /// </summary>
    [Serializable]
    public class Product
    {
        private string id;
        private string name;
        private decimal price;
        private int credits;
        private string description;
        private string creatorID;
        public string ID
        {
            get
            {
                // This getter and the other string getters turn a null or empty field into
                // string.Empty, so readers never get null, even from a Product whose fields were
                // never set.
                if (string.IsNullOrEmpty(id))
                    return string.Empty;
                else
                    return id;
            }
            set
            {
                id = value;
            }
        }

        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                    return string.Empty;
                else
                    return name;
            }
            set
            {
                name = value;
            }
        }

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        public int Credits
        {
            get { return credits; }
            set { credits = value; }
        }

        public string Description
        {
            get
            {
                if (string.IsNullOrEmpty(description))
                    return string.Empty;
                else
                    return description;
            }
            set
            {
                description = value;
            }
        }

        public string CreatorID
        {
            get
            {
                if (string.IsNullOrEmpty(creatorID))
                    return string.Empty;
                else
                    return creatorID;
            }
            set
            {
                creatorID = value;
            }
        }

        public override string ToString()
        {
            // Reads the fields directly. A null name concatenates as empty text, and price is
            // formatted with the current culture; for example, name Pen and price 3.5 give
            // "Pen(单价: 3.5元);".
            string result = name+"(单价: "+price+"元);";
            
            return result;
        }
    }
}
