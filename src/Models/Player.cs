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
    }
}
