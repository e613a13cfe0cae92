namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Reads a reply by its status code and the operation's map of codes to models.
    /// </summary>
    internal static class ResponseHandler
    {
        /// <summary>
        /// Returns the body of a mapped success code as T; throws HttpException for a mapped error
        /// code (with the body read into the mapped model), an unmapped code or a network error, and
        /// ResponseDeserializationException for a body that does not read into its model.
        /// </summary>
        public static T HandleAsyncResponse<T>(HttpClientResponse response, Dictionary<String, Type> statusCodeToTypeMap)
        {
            if (response.IsNetworkError)
            {
                throw new HttpException(response, response.ErrorMessage);
            }

            var statusCode = response.StatusCode.ToString();
            if (!statusCodeToTypeMap.TryGetValue(statusCode, out var type))
            {
                throw new HttpException(response, "Unexpected status code " + statusCode);
            }

            var result = Deserialize(response, type);
            if (response.IsHttpError)
            {
                throw new HttpException(response, "HTTP error " + statusCode, result);
            }

            return (T)result;
        }

        static object Deserialize(HttpClientResponse response, Type type)
        {
            var body = response.Data == null ? "" : Encoding.UTF8.GetString(response.Data);
            try
            {
                return IsolatedJsonConvert.DeserializeObject(body, type);
            }
            catch (Exception e)
            {
                throw new ResponseDeserializationException("Failed to read the body as " + type.Name + ": " + e.Message);
            }
        }
    }
}
