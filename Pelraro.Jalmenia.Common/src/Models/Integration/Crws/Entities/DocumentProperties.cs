/*
 * Metadata record for one stored document, used as a result item in DocumentSearchResponse and as
 * the properties half of ClaimDocument. The fields cover identity (DocumentId, ItemId,
 * VersionNumber), checkout state, audit stamps, dates, form codes and four taxonomy levels. The
 * DateTime fields are value types, so an unset one holds DateTime.MinValue rather than null.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    public class DocumentProperties
    {
        public string AuthorId;

        public CheckoutStatus CheckoutStatus;

        public string CheckoutUserId;

        public string ClaimNumber;

        public string Comments;

        public DateTime Created;

        public string CreatedBy;

        public bool DeletedIndicator;

        public string DocumentDescriptionText;

        public DateTime DocumentFiledDateTime;

        public string DocumentFormCode;

        public string DocumentFormDescription;

        public string DocumentId;

        public int DocumentPageQuantity;

        public DateTime DocumentReceivedDateTime;

        public string EditorId;

        public int ItemId;

        public DateTime Modified;

        public string ModifiedBy;

        public string SourceSystemId;

        public string SourceSystemObjectId;

        public string TaxonomyLevel1Code;

        public string TaxonomyLevel2Code;

        public string TaxonomyLevel3Code;

        public string TaxonomyLevel4Code;

        public int VersionNumber;
    }
}
