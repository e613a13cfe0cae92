namespace UnityEngine.Purchasing.PaymentProviderService.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using UnityEngine.Purchasing.PaymentProviderService.Http;

    /// <summary>
    /// The helpers that every request of the payment provider service builds its URL, headers and
    /// body with.
    /// </summary>
    internal abstract class PaymentProviderApiBaseRequest
    {
        /// <summary>
        /// Adds a list parameter. The "form" style with explode gives one key=value entry per value;
        /// otherwise one entry carries the values joined by commas. Values are URL-escaped.
        /// </summary>
        public List<String> AddParamsToQueryParams(List<String> queryParams, String key, List<String> values, String style, bool explode)
        {
            if (style == "form" && explode)
            {
                queryParams.AddRange(values.Select(value => key + "=" + Uri.EscapeDataString(value)));
            }
            else
            {
                queryParams.Add(key + "=" + String.Join(",", values.Select(Uri.EscapeDataString)));
            }
            return queryParams;
        }

        /// <summary>
        /// Adds one parameter, its value URL-escaped.
        /// </summary>
        public List<String> AddParamsToQueryParams(List<String> queryParams, String key, String value)
        {
            queryParams.Add(key + "=" + Uri.EscapeDataString(value));
            return queryParams;
        }

        /// <summary>
        /// The produced types joined by ", ", or null for none.
        /// </summary>
        public String GenerateAcceptHeader(String[] accepts)
        {
            return accepts.Length == 0 ? null : String.Join(", ", accepts);
        }

        /// <summary>
        /// "application/json" where it is consumed, else the first consumed type, or null for none.
        /// </summary>
        public String GenerateContentTypeHeader(String[] contentTypes)
        {
            if (contentTypes.Length == 0)
            {
                return null;
            }
            return contentTypes.Contains("application/json") ? "application/json" : contentTypes[0];
        }

        /// <summary>
        /// The model as UTF-8 JSON.
        /// </summary>
        public byte[] ConstructBody(object body)
        {
            return Encoding.UTF8.GetBytes(IsolatedJsonConvert.SerializeObject(body));
        }
    }
}
