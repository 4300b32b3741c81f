/*
 * Empty base type that, through KnownType, lets a data contract serializer accept
 * AddDocumentRequest and AddDocumentResponse where AddDocument is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Base
{
    [DataContract]
    [KnownType(typeof(AddDocumentRequest))]
    [KnownType(typeof(AddDocumentResponse))]
    [Serializable]
    public class AddDocument
    {
    }
}
