/*
 * Declares small data shapes for reads: a status with its employees, event filters by card, and
 * flags for registration, active pay runs, service availability and a business's Abn.
 */
namespace VALNEVIK.Huxley.API.DTO
{
    public interface IEmployeePaymentStatus
    {
        /// <summary>
        /// Status is one string shared by the whole Employees list.
        /// </summary>
        string Status { get; set; }
        IList<IEmployee> Employees { get; set; }
    }

    public interface IGetPaymentEventsFilter
    {
        // 0 for every card.
        int CardId { get; set; }
    }

    /// <summary>
    /// Same shape as IGetPaymentEventsFilter yet a separate type, so a filter of one kind isn't
    /// accepted where the other is expected.
    /// </summary>
    public interface IGetPurchaseEventsFilter
    {
        // 0 for every card.
        int CardId { get; set; }
    }

    public interface ILiveServiceRegisterStatus
    {
        bool IsRegistered { get; set; }
    }

    public interface IPayRunStatus
    {
        bool IsActive { get; set; }
    }

    public interface IStpBusinessDetails
    {
        string Abn { get; set; }
    }

    public interface ISuperServiceAvailabilityStatus
    {
        bool IsAvailable { get; set; }
    }
}
