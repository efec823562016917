namespace VALNEVIK.Huxley.API.MSuper
{
    public interface IElectronicServiceAddress
    {
    }

    public interface IMSuperService
    {
        IMSuperServiceResult GetSuperannuationProductList();
        IMSuperServiceResult GetElectronicServiceAddresses();
    }

    public interface ISuperannuationProduct
    {
    }

    public interface IMSuperServiceResult
    {
        IEnumerable<ISuperannuationProduct> SuperannuationProductList { get; set; }
        IEnumerable<IElectronicServiceAddress> ElectronicServiceAddressList { get; set; }
    }
}
