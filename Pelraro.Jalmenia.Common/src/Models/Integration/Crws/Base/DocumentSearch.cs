/*
 * Empty base type that, through KnownType, lets a data contract serializer accept
 * DocumentSearchRequest and DocumentSearchResponse where DocumentSearch is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Base
{
    [DataContract]
    [KnownType(typeof(DocumentSearchRequest))]
    [KnownType(typeof(DocumentSearchResponse))]
    [Serializable]
    public class DocumentSearch
    {
    }
}
