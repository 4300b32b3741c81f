/*
 * Empty base type that, through KnownType, lets a data contract serializer accept
 * GetDocumentRequest and GetDocumentResponse where GetDocument is declared.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.Crws.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Base
{
    [DataContract]
    [KnownType(typeof(GetDocumentRequest))]
    [KnownType(typeof(GetDocumentResponse))]
    [Serializable]
    public class GetDocument
    {
    }
}
