/*
 * Obsolete contract for a dashboard's name in one language. Copy returns the concrete
 * Dashboard_txt type rather than the interface.
 */
using System;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.Dashboard_txt instead (GA 5.7)")]
    public interface IDashboard_txt
    {
        int? DashboardId { get; set; }
        int? Id { get; }
        string Language { get; set; }
        string Name { get; set; }

        Dashboard_txt Copy();
    }
}
