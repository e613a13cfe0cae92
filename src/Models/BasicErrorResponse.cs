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
    /// A service error.
    /// </summary>
    [DataContract(Name = "basic-error-response")]
    [Preserve]
    internal class BasicErrorResponse 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BasicErrorResponse" /> class.
        /// </summary>
        /// <param name="type">the kind of error (required).</param>
        /// <param name="title">a short summary of the error (required).</param>
        /// <param name="status">the HTTP status code (required).</param>
        /// <param name="detail">what went wrong.</param>
        [Preserve]
        public BasicErrorResponse(string type, string title, int status, string detail = default(string))
        {
            this.Type = type;
            this.Title = title;
            this.Status = status;
            this.Detail = detail;
        }
        
        /// <summary>
        /// the kind of error
        /// </summary>
        /// <value>the kind of error</value>
        [Preserve]
        [DataMember(Name = "type", IsRequired = true, EmitDefaultValue = true)]
        public string Type { get; private set; }
        
        /// <summary>
        /// a short summary of the error
        /// </summary>
        /// <value>a short summary of the error</value>
        [Preserve]
        [DataMember(Name = "title", IsRequired = true, EmitDefaultValue = true)]
        public string Title { get; private set; }
        
        /// <summary>
        /// the HTTP status code
        /// </summary>
        /// <value>the HTTP status code</value>
        [Preserve]
        [DataMember(Name = "status", IsRequired = true, EmitDefaultValue = true)]
        public int Status { get; private set; }
        
        /// <summary>
        /// what went wrong
        /// </summary>
        /// <value>what went wrong</value>
        [Preserve]
        [DataMember(Name = "detail", EmitDefaultValue = false)]
        public string Detail { get; private set; }
    }
}
