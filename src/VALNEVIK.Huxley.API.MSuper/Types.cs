/*
 * Declares a lookup service whose two calls both return one result type. That result holds a list
 * of products, each identified by a Usi string, and a list of service addresses, each identified
 * by Name.
 */
namespace VALNEVIK.Huxley.API.MSuper
{
    public interface IElectronicServiceAddress
    {
        string Name { get; set; }
    }

    public interface IMSuperService
    {
        IMSuperServiceResult GetSuperannuationProductList();
        IMSuperServiceResult GetElectronicServiceAddresses();
    }

    public interface ISuperannuationProduct
    {
        string Usi { get; set; }
    }

    public interface IMSuperServiceResult
    {
        IEnumerable<ISuperannuationProduct> SuperannuationProductList { get; set; }
        IEnumerable<IElectronicServiceAddress> ElectronicServiceAddressList { get; set; }
    }
}
