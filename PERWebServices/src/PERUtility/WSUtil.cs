/*
 * Static helpers for the web service layer. One wraps an error message in serverfaultstring tags
 * and URL-encodes it as ISO-8859-1, and one turns three XML entities back into characters. The
 * rest turn four-letter culture codes into hyphenated names and read localized text from one
 * ResourceManager shared by all callers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using System.Resources;
using System.Reflection;
using System.Globalization;


using PERWebServices.Security;
using SIPUtility;

namespace PERUtility
{
    public class WSUtil
    {
        private static ResourceManager StringsResources = new ResourceManager("PERWebServices.Resources.Strings", Assembly.GetExecutingAssembly());
        static public string getFaultString(string message)
        {
            // Example: "a b" yields %3cserverfaultstring%3ea+b%3c%2fserverfaultstring%3e.
            string retString = HttpUtility.UrlEncode("<serverfaultstring>" + message + "</serverfaultstring>", System.Text.Encoding.GetEncoding("ISO-8859-1"));

            return retString;
        }
        static public string getUnescapedString(string param)
        {
            // Only these three entities are turned back into characters. Others such as &quot; are
            // left as they are.
            return Regex.Replace(Regex.Replace(Regex.Replace(param, "&amp;", "&"), "&gt;", ">"), "&lt;", "<");
        }

        static public string GetResourceString(string sKey, string culture)
        {
            // A code with no hyphen is taken as four letters, so "enUS" becomes "en-US"; a code
            // shorter than four characters throws ArgumentOutOfRangeException.
            if (culture.IndexOf("-") == -1)
            {
                culture = culture.Substring(0, 2) + "-" + culture.Substring(2, 2);
            }
            CultureInfo cultureSelected = new CultureInfo(culture);
            string resourceString = StringsResources.GetString(sKey, cultureSelected);
            return resourceString;
        }

        static public string GetLanguageString(string culture)
        {
            if (culture.IndexOf("-") == -1)
            {
                culture = culture.Substring(0, 2) + "-" + culture.Substring(2, 2);
            }
            return culture;

        }



        /// <summary>
        /// Instance method that looks the key up with the current UI culture instead of a passed
        /// one.
        /// </summary>
        public string GetResourceString(string sKey)
        {
            return StringsResources.GetString(sKey);
        }
    }



}
