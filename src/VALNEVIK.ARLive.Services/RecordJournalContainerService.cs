namespace VALNEVIK.ARLive.Services
{
    public class RecordJournalContainerService : ContainerService<IRecordJournalContainer, IRecordJournalContainerResult>
    {
        protected override void Process(IRecordJournalContainer container, IExecutionContext context, IRecordJournalContainerResult result)
        {
            throw new NotImplementedException();
        }
    }
}
