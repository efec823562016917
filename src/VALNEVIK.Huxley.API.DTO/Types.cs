namespace VALNEVIK.Huxley.API.DTO
{
    public interface IEmployeePaymentStatus
    {
    }

    public interface IGetPaymentEventsFilter
    {
        // 0 for every card.
        int CardId { get; set; }
    }

    public interface IGetPurchaseEventsFilter
    {
        // 0 for every card.
        int CardId { get; set; }
    }

    public interface ILiveServiceRegisterStatus
    {
    }

    public interface IPayRunStatus
    {
    }

    public interface IStpBusinessDetails
    {
    }

    public interface ISuperServiceAvailabilityStatus
    {
    }
}
