namespace Renraro.Model
{
    /// <summary>
    /// The portals a company can run; the same kinds as PortalRoleGroup.
    /// </summary>
    public enum PortalKind
    {
        SupplierPortal,
        AssetPortal
    }
}
