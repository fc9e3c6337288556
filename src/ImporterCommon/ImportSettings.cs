using Renraro.Model.ImporterStandardItems;

namespace Renraro.Model.ImporterCommon
{
}
