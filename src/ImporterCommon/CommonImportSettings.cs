/*
 * Holds the options that configure one import run: a base feature name, a command timeout and one
 * handling choice for each situation an import can meet. These situations include new items, empty
 * cells, unknown or ambiguous selectable values, multiple values, validation violations and
 * binaries. The class is abstract and every property is get-only, so the values are fixed once a
 * derived class passes them to the constructor.
 */
using Renraro.Model.ImporterStandardItems;

namespace Renraro.Model.ImporterCommon {
    public abstract class CommonImportSettings {
        public int CommandTimeout { get; }
        public ValidationViolationHandling ValidationViolationHandling { get; }
        public NewItemHandling NewItemHandling { get; }
        public EmptyCellHandling EmptyCellHandling { get; }
        public UnknownSelectableValueHandling UnknownSelectableValueHandling { get; }
        public AmbiguousSelectableValueHandling AmbiguousSelectableValueHandling { get; }
        public MultiValueHandling MultiValueHandling { get; }
        public BinaryCantRetrieveHandling BinaryCantRetrieveHandling { get; }
        public AlreadyExistingBinariesHandling AlreadyExistingBinariesHandling { get; }
        public ReadExistingSelectableValuesHandling ReadExistingSelectableValuesHandling { get; }
        public string BaseFeatureName { get; }
        /// <summary>
        /// The parameters come in a different order from the properties above; for example,
        /// validationViolationHandling follows multiValueHandling. Callers passing arguments by
        /// position must follow this list. No value is checked or defaulted.
        /// </summary>
        public CommonImportSettings(
            string baseFeatureName,
            int commandTimeout,
            NewItemHandling newItemHandling,
            EmptyCellHandling emptyCellHandling,
            UnknownSelectableValueHandling unknownSelectableValueHandling,
            AmbiguousSelectableValueHandling ambiguousSelectableValueHandling,
            MultiValueHandling multiValueHandling,
            ValidationViolationHandling validationViolationHandling,
            BinaryCantRetrieveHandling binaryCantRetrieveHandling,
            AlreadyExistingBinariesHandling alreadyExistingBinariesHandling,
            ReadExistingSelectableValuesHandling readExistingSelectableValuesHandling
            ) {
            BaseFeatureName = baseFeatureName;
            CommandTimeout = commandTimeout;
            NewItemHandling = newItemHandling;
            EmptyCellHandling = emptyCellHandling;
            UnknownSelectableValueHandling = unknownSelectableValueHandling;
            AmbiguousSelectableValueHandling = ambiguousSelectableValueHandling;
            MultiValueHandling = multiValueHandling;
            ValidationViolationHandling = validationViolationHandling;
            BinaryCantRetrieveHandling = binaryCantRetrieveHandling;
            AlreadyExistingBinariesHandling = alreadyExistingBinariesHandling;
            ReadExistingSelectableValuesHandling = readExistingSelectableValuesHandling;
        }
    }
}
