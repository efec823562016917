/*
 * Declares the return classes of the entity services for categories, default forms, email
 * profiles, the in-tray, profit splits, preferences, linked documents and validation. Process
 * returns mostly carry validation results. Get returns carry one entity, a list of them, or both.
 * Two classes declare no members.
 */
namespace VALNEVIK.Huxley.Services.Entities
{
    public class CategoryService
    {
        public class CategoryDetailProcessReturn
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class CompanyDefaultFormProcessReturn
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class CompanySendEmailProfileGetReturn
    {
        public ICompanySendEmailProfile CompanySendEmailProfile { get; set; }
        /// <summary>
        /// Holds one profile and a list side by side; nothing here requires the single one to be in
        /// the list.
        /// </summary>
        public IList<ICompanySendEmailProfile> CompanySendEmailProfiles { get; set; }
    }

    public class CompanySendEmailProfileProcessReturn
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class InTrayService
    {
        public class InTrayDocumentsCountReturn
        {
            public int InTrayDocumentsCount { get; set; }
        }
        public class InTrayGetReturn
        {
            public IList<IDocument> Documents { get; set; }
            /// <summary>
            /// The two error flags are separate bools, false unless set, so a return can hold
            /// documents and still report a failure.
            /// </summary>
            public bool ErrorPreparingLatestDocuments { get; set; }
            public bool ErrorGettingDocumentMetadata { get; set; }
        }
        public class InTrayInsertReturn
        {
        }
    }

    public class InvokeSetIdentifierSequencesReturn
    {
    }

    public class LinkedDocumentProcessResponse
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class PreferencesProcessReturn
    {
        public IEnumerable<IValidationResult> ValidationResults { get; set; }
    }

    public class ProfitSplitService
    {
        public class ProfitSplitGetReturn
        {
            public IList<IProfitSplit> ProfitSplitList { get; set; }
            public IProfitSplit ProfitSplit { get; set; }
        }
        public class ProfitSplitProcessReturn
        {
            public IProfitSplit ProfitSplit { get; set; }
            /// <summary>
            /// ProfitSplitId sits beside ProfitSplit, whose own Id property is not tied to it here.
            /// </summary>
            public int ProfitSplitId { get; set; }
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }

    public class ValidationService
    {
        public class ValidationContainerReturn
        {
            public IEnumerable<IValidationResult> ValidationResults { get; set; }
        }
    }
}
