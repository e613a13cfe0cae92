/*
 * Deserializes the body of a 400 response to an initiate-order request into one of two error
 * models, choosing the model from the JSON "type" field. The JsonConverter attribute sends
 * Newtonsoft deserialization of this type to the converter class below. Its ReadJson loads the
 * current object and passes the text to FromJson. FromJson reads the discriminator, maps it
 * through the lookup table to a concrete type, deserializes the whole text again into that type,
 * and wraps the result together with that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine.Scripting;
using UnityEngine.Purchasing.PaymentProviderService.Http;

namespace UnityEngine.Purchasing.PaymentProviderService.Models
{
    /// <summary>
    /// BasicErrorResponse or ValidationErrorResponse - the response to the initiate provider order request could be either a basic error response or a validation error response if there was a validation error when initiating the order
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(InitiatePaymentProviderOrder400ResponseOneOfJsonConverter))]
    [System.Runtime.Serialization.DataContract(Name = "InitiatePaymentProviderOrder400ResponseOneOf")]
    [Preserve]
    internal class InitiatePaymentProviderOrder400ResponseOneOf : IOneOf 
    {
        /// <summary>
        /// Name of the JSON property whose value selects the concrete error type; FromJson throws
        /// MissingFieldException when a parsed object lacks it.
        /// </summary>
        private const string DiscriminatorKey = "type";

        /// <summary>
        /// Accepts both the wire values and the class names, so either "problems/basic" or
        /// "BasicErrorResponse" yields BasicErrorResponse; matching is case-sensitive because the
        /// default string comparer is used.
        /// </summary>
        static readonly Dictionary<string, Type> TypeLookup = new Dictionary<string, Type>()
        {
            { "problems/basic", typeof(BasicErrorResponse) },
            { "problems/validation", typeof(ValidationErrorResponse) },
            { "BasicErrorResponse", typeof(BasicErrorResponse) },
            { "ValidationErrorResponse", typeof(ValidationErrorResponse) },
        };

        static readonly List<Type> PossibleTypes = new List<Type>()
        {
            typeof(BasicErrorResponse),
            typeof(ValidationErrorResponse),
        };

        /// <summary>
        /// Holds the deserialized model as object; callers read Type to know what to cast it to,
        /// e.g. ValidationErrorResponse when the discriminator was "problems/validation".
        /// </summary>
        public object Value { get; private set; } 

        public Type Type { get; private set; }

        public InitiatePaymentProviderOrder400ResponseOneOf(object value, Type type)
        {
            Value = value;
            Type = type;
        }

        /// <summary>
        /// Throws ArgumentException listing every accepted key when the value is unknown, so a
        /// successful call never returns null.
        /// </summary>
        private static Type GetConcreteType(string type)
        {
            if (!TypeLookup.ContainsKey(type))
            {
                var possibleValues = string.Join(", ", TypeLookup.Keys.ToList());
                throw new ArgumentException($"Failed to lookup discriminator value for {type}. Possible values: {possibleValues}");
            }
            return TypeLookup[type];
        }

        public static InitiatePaymentProviderOrder400ResponseOneOf FromJson(string jsonString)
        {

            // A null input gives a null result rather than an exception.
            if (jsonString == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(DiscriminatorKey))
            {
                return DeserializeIntoActualObject(jsonString);
            }

            // Parse throws on text that is not a JSON object, such as an array or malformed input.
            var jo = JObject.Parse(jsonString);
            if (!jo.ContainsKey(DiscriminatorKey))
            {
                throw new MissingFieldException(nameof(InitiatePaymentProviderOrder400ResponseOneOf), DiscriminatorKey);
            }

            // For a string token, ToString yields its bare value, e.g. problems/basic. The
            // original text, not the parsed JObject, is then deserialized again into the chosen
            // type.
            return DeserializeIntoActualObject(jo[DiscriminatorKey].ToString(), jsonString);
        }

        private static InitiatePaymentProviderOrder400ResponseOneOf DeserializeIntoActualObject(string discriminatorValue, string jsonString)
        {
            var actualType = GetConcreteType(discriminatorValue);

            if (actualType == null)
            {
                var possibleValues = string.Join(", ", TypeLookup.Keys.ToList());
                throw new System.IO.InvalidDataException($"Failed to lookup discriminator value for {discriminatorValue}. Possible values: {possibleValues}");
            }

            // The wrapper stores actualType alongside the object so Type stays set even though
            // Value is declared as object.
            return new InitiatePaymentProviderOrder400ResponseOneOf(IsolatedJsonConvert.DeserializeObject(jsonString, actualType), actualType);
        }

        private static InitiatePaymentProviderOrder400ResponseOneOf DeserializeIntoActualObject(string jsonString)
        {
            var matches = new List<(object, Type)>();
            foreach (var type in PossibleTypes)
            {
                try
                {
                    var obj = IsolatedJsonConvert.DeserializeObject(jsonString, type);
                    matches.Add((obj, type));
                }
                catch (Exception)
                {
                    // Deserialization failed, continue
                }
            }

            if (matches.Count() == 0)
            {
                throw new ResponseDeserializationException("Could not deserialize into any of possible types. Possible types are: " + string.Join(", ", PossibleTypes));
            }
            else if (matches.Count() > 1)
            {
                throw new ResponseDeserializationException("Could not deserialize; type is ambiguous. Possible types are: " + string.Join(", ", matches.Select(p => p.Item2)));
            }
            return new InitiatePaymentProviderOrder400ResponseOneOf(matches.First().Item1, matches.First().Item2);
        }
    }

    [Preserve]
    internal class InitiatePaymentProviderOrder400ResponseOneOfJsonConverter : JsonConverter 
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                // A JSON null token maps to a null result; any other token must be an object,
                // because JObject.Load throws otherwise, e.g. on a bare string.
                case JsonToken.Null:
                    return null;
                default:
                    // Load advances the reader past the whole object, and compact text is produced
                    // so FromJson can parse it again.
                    var json = JObject.Load(reader).ToString(Formatting.None);
                    return InitiatePaymentProviderOrder400ResponseOneOf.FromJson(json);
            }
        }

        public override bool CanConvert(Type objectType)
        {
            // Matches only this exact type, not subclasses.
            return (objectType == typeof(InitiatePaymentProviderOrder400ResponseOneOf));
        }
    }

}
