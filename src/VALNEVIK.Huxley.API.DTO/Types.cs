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
    }

    public interface IPayRunStatus
    {
        bool IsActive { get; set; }
    }

    public interface IStpBusinessDetails
    {
    }

    public interface ISuperServiceAvailabilityStatus
    {
    }
}
