/*
 * Declares one asynchronous operation that sends scan data and reports a delivery result.
 */
using System.Threading.Tasks;
using CaltaTro.Models;

namespace CaltaTro.Interfaces
{
    public interface IDeliverInfoService
    {
        Task<DeliveryResult> SendDataAsync(ScanData scanData);
    }
}
