/*
 * Splits a request URL into a fixed base part, an editable list of relative path segments and the
 * query string. Callers can drop segments such as a tenant name or "winauth" and then rebuild the
 * URL through FullUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.WebPages;
using System.Web.Compilation;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    internal class UrlHelper
    {
        #region Private members
        
        /// <summary>
        /// Both forward and back slashes split segments.
        /// </summary>
        private static char[] partSplitters = new[] { '/', '\\' };

        private readonly List<string> relParts;
        private readonly string queryString;
        private readonly string baseUrl;

        #region Complex constructors

        /// <summary>
        /// A null request passes nulls on, which ends in the ArgumentException of the main
        /// constructor.
        /// </summary>
        internal UrlHelper(HttpRequestBase request)
            : this(request != null ? request.Url.ToString() : null, request != null ? request.AppRelativeCurrentExecutionFilePath : null)
        {
        }

        #endregion

        #endregion

        #region Constructor

        internal UrlHelper(string url, string appRelativeCurrentExecutionFilePath)
        {
            if (String.IsNullOrEmpty(url)) 
                throw new ArgumentException("Parameter 'url' is null or empty.");
            if (String.IsNullOrEmpty(appRelativeCurrentExecutionFilePath)) 
                throw new ArgumentException("Parameter 'appRelativeCurrentExecutionFilePath' is null or empty.");

            // Dropping two characters removes the "~/" prefix.
            if (appRelativeCurrentExecutionFilePath.StartsWith("~"))
                appRelativeCurrentExecutionFilePath = appRelativeCurrentExecutionFilePath.Substring(2);

            int queryStringStart = url.IndexOf("?");
            queryString = queryStringStart >= 0 ? url.Substring(queryStringStart + 1) : String.Empty;
            baseUrl = url.Substring(0, (queryStringStart >= 0 ? queryStringStart : url.Length) - appRelativeCurrentExecutionFilePath.Length);
            string relPartsString = url.Substring(baseUrl.Length, url.Length - baseUrl.Length - (queryString.Length == 0 ? 0 : queryString.Length + 1));
            // Empty entries are dropped, so "a//b/" gives [a, b].
            relParts = new List<string>(relPartsString.Split(partSplitters, StringSplitOptions.RemoveEmptyEntries));
        }
        
        #endregion

        #region Internal functions

        #region Get/Remove

        /// <summary>
        /// An out-of-range index gives null instead of throwing, which lets callers read segment 0
        /// or 1 without counting first.
        /// </summary>
        internal String RelPart_Get(int index)
        {
            return (0 <= index && index < relParts.Count) ? relParts[index] : null;
        }

        /// <summary>
        /// Removes only the first segment equal to the argument, ignoring case. A null or empty
        /// search, or no match, returns false and leaves the list unchanged.
        /// </summary>
        internal bool RelPart_FindAndRemoveFirst(String searchPart)
        {
            if (!String.IsNullOrEmpty(searchPart))
            {
                for (int i = 0; i < relParts.Count; i++)
                {
                    if (String.Equals(relParts[i], searchPart, StringComparison.OrdinalIgnoreCase))
                    {
                        relParts.RemoveAt(i);
                        return true;
                    }
                }
            }
            return false;
        }

        internal bool RelPart_RemoveFirst()
        {
            if (relParts.Count > 0)
            {
                relParts.RemoveAt(0);
                return true;
            }

            return false;
        }

        internal int RelPartsLength { get { return relParts.Count; } }
        
        /// <summary>
        /// Same as RelPart_FindAndRemoveFirst but scans from the end, so only the last matching
        /// segment is removed.
        /// </summary>
        internal bool RelPart_FindAndRemoveLast(String searchPart)
        {
            if (!String.IsNullOrEmpty(searchPart))
            {
                for (int i = relParts.Count - 1; i >= 0; i--)
                {
                    if (String.Equals(relParts[i], searchPart, StringComparison.OrdinalIgnoreCase))
                    {
                        relParts.RemoveAt(i);
                        return true;
                    }
                }
            }

            return false;
        }

        internal String FullUrl { get { return baseUrl + String.Join("/", relParts); } }

        #endregion

        #endregion
        
    }
}
