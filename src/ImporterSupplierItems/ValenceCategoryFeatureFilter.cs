using Renraro.Localization;
using Renraro.Model.ImporterCommon;

namespace Renraro.Model.ImporterSupplierItems
{
}
