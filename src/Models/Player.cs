using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine.Scripting;
using UnityEngine.Purchasing.PaymentProviderService.Http;

namespace UnityEngine.Purchasing.PaymentProviderService.Models
{
    /// <summary>
    /// A player of the game.
    /// </summary>
    [DataContract(Name = "player")]
    [Preserve]
    internal class Player 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Player" /> class.
        /// </summary>
        /// <param name="id">the player&#39;s identifier (required).</param>
        [Preserve]
        public Player(string id)
        {
            this.Id = id;
        }
        
        /// <summary>
        /// the player&#39;s identifier
        /// </summary>
        /// <value>the player&#39;s identifier</value>
        [Preserve]
        [DataMember(Name = "id", IsRequired = true, EmitDefaultValue = true)]
        public string Id { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (Id != null)
            {
                result_path += $"id," + Id;
            }

            return result_path;
        }

        /// <summary>
        /// Convert to dictionary, for query params
        /// This will be used when needing to process this class as a query param
        /// </summary>
        internal Dictionary<string, string> GetAsQueryParam()
        {
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            if (Id != null)
            {
               var value = Id.ToString();
               queryParams.Add("id", value);
            }

            return queryParams;
        }
    }
}
