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
    /// The player that a link-out session is for.
    /// </summary>
    [DataContract(Name = "player-identity")]
    [Preserve]
    internal class PlayerIdentity 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerIdentity" /> class.
        /// </summary>
        /// <param name="playerId">the player&#39;s identifier (required).</param>
        [Preserve]
        public PlayerIdentity(string playerId)
        {
            this.PlayerId = playerId;
        }
        
        /// <summary>
        /// the player&#39;s identifier
        /// </summary>
        /// <value>the player&#39;s identifier</value>
        [Preserve]
        [DataMember(Name = "playerId", IsRequired = true, EmitDefaultValue = true)]
        public string PlayerId { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (PlayerId != null)
            {
                result_path += $"playerId," + PlayerId;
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
            
            if (PlayerId != null)
            {
               var value = PlayerId.ToString();
               queryParams.Add("playerId", value);
            }

            return queryParams;
        }
    }
}
