/*
 * Classifies an area-code string by exact ordinal match against one of two fixed lists,
 * hubeiAreaCodes for IsHubei and anhuiAreaCodes for IsAnHui.
 */
using System;

namespace NSuite
{
    public class AreaCodeHelper
    {
        private static string[] hubeiAreaCodes = { "027", "0713", "0719", "0710", "0724", "0722", "0718", "0717", "0716", "0712", "0728", "0711", "0715", "0714" };
       private static string[] anhuiAreaCodes= { "0550", "0551", "0552", "0553", "0554", "0555", "0556", "0557", "0558", "0559", "0561", "0562", "0563", "0564", "0565", "0566" };

       public static bool IsHubei(string areaCode)
       {
           // Null or empty input returns false before the scan. Otherwise a linear scan returns
           // true on the first equal entry, so "0027" or "27" do not match "027".
           if(string.IsNullOrEmpty(areaCode))
               return false;


           foreach(var temp in hubeiAreaCodes)
           {
                if(areaCode.Equals(temp)){
                    return true;
                }
           }
           return false;
           
       }
       
       public static bool IsAnHui(string areaCode)
       {
            if(string.IsNullOrEmpty(areaCode))
               return false;
           foreach(var temp in anhuiAreaCodes)
           {
                if(areaCode.Equals(temp)){
                    return true;
                }
           }
           return false;

       }
    }
}
