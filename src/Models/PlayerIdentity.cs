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
    }
}
