/*
 * Obsolete contract for supplier portal general settings: name, logo, colours, service and web
 * client URLs, SMTP server and supplier identifier feature. Free-form settings are held in an
 * XDocument, the only settable property. It offers an untyped Clone alongside the typed
 * CloneSupplierPortal, an id setter, a comparison with another portal's settings, and validation
 * against a list of feature ids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.SupplierPortalGeneralSettings instead (GA 5.7)")]
    public interface ISupplierPortalGeneralSettings
    {
        int? Id { get; }
        Image Logo { get; }
        String Name { get; }
        string PrimaryColor { get; }
        string SecondaryColor { get; }
        String ServiceUrl { get; }
        XDocument Settings { get; set; }
        Guid? SmtpServerId { get; }
        int? SupplierIdentifierFeatureId { get; }
        string WebClientUrl { get; }

        object Clone();
        ISupplierPortalGeneralSettings CloneSupplierPortal();
        bool IsSameSupplierPortal(ISupplierPortalGeneralSettings other);
        void SetId(int id);
        void Validate(List<int> featureIds, bool validateId = true);
        void ValidateSupplierPortalConfiguration();
    }
}
