namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Settings for the client or for one call; a null value is left to another configuration.
    /// </summary>
    internal class Configuration
    {
        /// <param name="basePath">The service's base URL.</param>
        /// <param name="requestTimeout">The timeout in seconds.</param>
        /// <param name="numberOfRetries">The number of retries.</param>
        /// <param name="headers">Headers added to every request, over the generated ones.</param>
        public Configuration(String basePath, int? requestTimeout, int? numberOfRetries, IDictionary<String, String> headers)
        {
            BasePath = basePath;
            RequestTimeout = requestTimeout;
            NumberOfRetries = numberOfRetries;
            Headers = headers;
        }

        public String BasePath { get; }

        public int? RequestTimeout { get; }

        public int? NumberOfRetries { get; }

        public IDictionary<String, String> Headers { get; }

        /// <summary>
        /// Takes each value from the first configuration where it is set, else from the second;
        /// either may be null. The headers are the union, the first's value winning on a shared key.
        /// </summary>
        public static Configuration MergeConfigurations(Configuration first, Configuration second)
        {
            if (first == null || second == null)
            {
                return first ?? second;
            }

            var headers = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
            foreach (var source in new[] { second.Headers, first.Headers })
            {
                if (source == null)
                {
                    continue;
                }
                foreach (var header in source)
                {
                    headers[header.Key] = header.Value;
                }
            }

            return new Configuration(
                first.BasePath ?? second.BasePath,
                first.RequestTimeout ?? second.RequestTimeout,
                first.NumberOfRetries ?? second.NumberOfRetries,
                headers);
        }
    }
}
