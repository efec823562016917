namespace VALNEVIK.Huxley.API.DTO
{
    public interface IEmployeePaymentStatus
    {
    }

    public interface IGetPaymentEventsFilter
    {
    }

    public interface IGetPurchaseEventsFilter
    {
    }

    public interface ILiveServiceRegisterStatus
    {
        bool IsRegistered { get; set; }
    }

    public interface IPayRunStatus
    {
    }

    public interface IStpBusinessDetails
    {
    }

    public interface ISuperServiceAvailabilityStatus
    {
        bool IsAvailable { get; set; }
    }
}
