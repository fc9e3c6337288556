using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Renraro.Localization;
using Renraro.Model.SupplierPortal;

namespace Renraro.Model
{
}
