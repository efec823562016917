namespace VALNEVIK.ARLive.Services.QueryServices.SmartBills
{
    public class UniqueEmailQueryService
    {
        public UniqueEmailQueryService(object arg0)
        {
        }

        public string GetUniqueEmail(IExecutionContext arg0)
        {
            throw new NotImplementedException();
        }

        public string RegenerateUniqueEmail(IExecutionContext arg0)
        {
            throw new NotImplementedException();
        }
    }
}
