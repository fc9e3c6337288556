/*
 * A byte-sized dashboard kind: a Renraro dashboard or a supplier dashboard.
 */
namespace Renraro.Model
{
    public enum DashboardType : byte
    {
        Renraro = 0,
        Supplier = 1
    }
}
