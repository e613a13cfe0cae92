namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Globalization;
    using System.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// JSON to and from objects with the library's own settings, so that the global
    /// JsonConvert.DefaultSettings of the game do not change the wire format.
    /// </summary>
    internal static class IsolatedJsonConvert
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings();

        public static String SerializeObject(object value)
        {
            using var writer = new StringWriter(CultureInfo.InvariantCulture);
            JsonSerializer.Create(Settings).Serialize(writer, value);
            return writer.ToString();
        }

        public static object DeserializeObject(String value, Type type)
        {
            using var reader = new JsonTextReader(new StringReader(value));
            return JsonSerializer.Create(Settings).Deserialize(reader, type);
        }
    }
}
