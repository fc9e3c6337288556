/*
 * Wraps one imported cell value as a tagged union: the type tag picks which private field is
 * meaningful, and each typed property checks the tag before returning its field, throwing on a
 * mismatch. There is a constructor for each kind (string, number, date, boolean, binary, item id
 * or parent id, hierarchy, empty), each rejects null input, and most can remember the source Cell.
 * SetRowItemAndParentId records the item and parent ids of the value's row, and hierarchical
 * values expose their last element's row id instead. ToDisplay, ToDebugString and AsPqlString
 * render the value as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Renraro.Utils;
using ImportValues = System.Collections.Generic.List<Renraro.Model.ImporterCommon.ImportValue>;

namespace Renraro.Model.ImporterCommon {
    public class ImportValue {
        private ImportValueType _importValueType;
        private readonly string _string;
        private readonly double _number;
        private readonly DateTime _date;
        private readonly bool _boolean;
        private readonly IBinaryData _binaryData;
        private readonly int _item;
        private readonly int _parentId;
        private readonly List<ImportValue> _hierarchy;
        private readonly HierarchyBehavior _hierarchyBehavior;
        /// <summary>
        /// Stays null for the empty constructor and whenever no cell is passed; in that case Cell
        /// throws and HasCell is false.
        /// </summary>
        private readonly Cell _cell;
        private int? _rowItemId; // Used to store the item that was generated this item's row
        private int? _rowParentId; // Used to store the item that was this items parent

        /// <summary>
        /// Boxes the stored value of the scalar kinds, and a binary yields its BinaryId rather than
        /// the data object. Item, hierarchy, parent id and empty values have no single default and
        /// throw.
        /// </summary>
        public object Default {
            get {
                switch (_importValueType) {
                    case ImportValueType.Item:
                    case ImportValueType.Hierarchy:
                    case ImportValueType.ParentId:
                    case ImportValueType.Empty:
                        throw new Exception($"Can't get {nameof(Default)} when {nameof(_importValueType)} is '{_importValueType}'");
                    case ImportValueType.String:
                        return _string;
                    case ImportValueType.Number:
                        return _number;
                    case ImportValueType.Date:
                        return _date;
                    case ImportValueType.Boolean:
                        return _boolean;
                    case ImportValueType.Binary:
                        return _binaryData.BinaryId;
                    default:
                        throw new Exception($"Unknown {nameof(_importValueType)} '{_importValueType}'");
                }
            }
        }

        public ImportValueType ImportValueType => _importValueType; // since it may have been mutated after construction

        public Cell Cell {
            get {
                // Throws instead of returning null, so check HasCell first when the value may have
                // been built without a cell.
                if (_cell == null) {
                    throw new Exception("Cell cannot be read, since it is not assigned. Maybe ImportValue comes from database instead of imported data?");
                }
                return _cell;
            }
        }

        public bool HasCell => _cell != null;

        public string String {
            get {
                CheckImportValueType(ImportValueType.String);
                return _string;
            }
        }

        public double Number {
            get {
                CheckImportValueType(ImportValueType.Number);
                return _number;
            }
        }

        public DateTime Date {
            get {
                CheckImportValueType(ImportValueType.Date);
                return _date;
            }
        }

        public bool Boolean {
            get {
                CheckImportValueType(ImportValueType.Boolean);
                return _boolean;
            }
        }

        public IBinaryData Binary {
            get {
                CheckImportValueType(ImportValueType.Binary);
                return _binaryData;
            }
        }

        public int Item {
            get {
                CheckImportValueType(ImportValueType.Item);
                return _item;
            }
        }

        public int ParentId {
            get {
                CheckImportValueType(ImportValueType.ParentId);
                return _parentId;
            }
        }

        /// <param name="s">String</param>
        /// <param name="cell">Optional cell parameter</param>
        public ImportValue(string s, Cell cell = null) {
            _cell = cell;
            // Both null and "" are rejected, so a string value always has at least one character.
            if (string.IsNullOrEmpty(s)) {
                ThrowExceptionSinceNull(ImportValueType.String);
            }
            _importValueType = ImportValueType.String;
            _string = s ?? "";
        }

        /// <param name="d">Double</param>
        /// <param name="cell">Optional cell parameter</param>
        public ImportValue(double? d, Cell cell = null) {
            _cell = cell;
            // The tag is set before the null check so the exception names Number;
            // ThrowExceptionSinceNull always throws, so d.Value is reached only when a value is
            // present.
            SetImportValueType(d, ImportValueType.Number);
            _number = d.Value;
        }

        /// <param name="d">DateTime</param>
        /// <param name="cell">Optional cell parameter</param>
        public ImportValue(DateTime? d, Cell cell = null) {
            _cell = cell;
            SetImportValueType(d, ImportValueType.Date);
            _date = d.Value.Date; // Note: '.Date' is critical, since datetime in general (outside dates) in JSON-form only appears like e.g. "2015-09-29" == midnight
        }

        /// <param name="b">Boolean</param>
        /// <param name="cell">Optional cell parameter</param>
        public ImportValue(bool? b, Cell cell = null) {
            _cell = cell;
            SetImportValueType(b, ImportValueType.Boolean);
            _boolean = b.Value;
        }

        /// <param name="binaryData">IBinaryData</param>
        /// <param name="cell">Optional cell parameter</param>
        public ImportValue(IBinaryData binaryData, Cell cell = null) {
            _cell = cell;
            if (binaryData == null) {
                ThrowExceptionSinceNull(ImportValueType.Binary);
            }
            _importValueType = ImportValueType.Binary;
            _binaryData = binaryData;
        }

        /// <summary>
        /// The only way to build an Empty value: the argument must be Empty, and no cell is
        /// attached, so HasCell is false.
        /// </summary>
        public ImportValue(ImportValueType importValueType) {
            if (importValueType != ImportValueType.Empty) {
                throw new Exception($"Tried to create Empty {nameof(ImportValue)} with type {importValueType}.");
            }
            _importValueType = ImportValueType.Empty;
        }

        public bool IsBinary => _importValueType == ImportValueType.Binary;

        /// <summary>
        /// Only tests the field, so it is false for every non-binary value and true for every
        /// binary one, because the binary constructor rejects null.
        /// </summary>
        public bool HasBinaryData => _binaryData != null;

        /// <summary>
        /// Covers both integer kinds: ItemId yields an Item value and ParentId a ParentId value,
        /// while ExplicitValue is rejected with ArgumentException.
        /// </summary>
        public ImportValue(int itemOrParentId, ImportValueKind importValueKind, Cell cell = null) {
            _cell = cell;
            switch (importValueKind) {
                case ImportValueKind.ExplicitValue:
                    throw new ArgumentException($"{nameof(ImportValueKind)} may not be {ImportValueKind.ExplicitValue}");
                case ImportValueKind.ItemId:
                    _importValueType = ImportValueType.Item;
                    _item = itemOrParentId;
                    break;
                case ImportValueKind.ParentId:
                    _importValueType = ImportValueType.ParentId;
                    _parentId = itemOrParentId;
                    break;
                default:
                    throw new Exception($"Unknown {nameof(ImportValueKind)} '{importValueKind}'");
            }
        }

        /// <summary>
        /// True exactly for values built with ImportValueKind.ItemId.
        /// </summary>
        public bool IsSelectable => _importValueType == ImportValueType.Item;

        public bool IsParentId => _importValueType == ImportValueType.ParentId;

        public bool IsString => _importValueType == ImportValueType.String;

        public ImportValue(ImportValues hierarchy, HierarchyBehavior hierarchyBehavior, Cell cell = null) {
            _cell = cell;
            // The tag is set first so a null list is reported as a Hierarchy failure; an empty
            // list is accepted, and the list is kept by reference.
            _importValueType = ImportValueType.Hierarchy;
            if (hierarchy == null) {
                ThrowExceptionSinceNull(_importValueType);
            }
            _hierarchy = hierarchy;
            _hierarchyBehavior = hierarchyBehavior;
        }

        public bool IsHierarchical => _importValueType == ImportValueType.Hierarchy;

        public HierarchyBehavior HierarchyBehavior {
            get {
                // Guarded explicitly rather than through CheckImportValueType, with the same
                // effect: non-hierarchical values throw.
                if (_importValueType != ImportValueType.Hierarchy) {
                    throw new Exception("Not allowed to get HierarchyBehavior when ImportValue is not hierarchical");
                }
                return _hierarchyBehavior;
            }
        }
        /// <summary>
        /// Goes through the HierarchyBehavior getter, so it throws on non-hierarchical values
        /// instead of returning false.
        /// </summary>
        public bool HasFullPathHierarchyBehavior => HierarchyBehavior == HierarchyBehavior.FullPath;

        public bool HasSinglePathElementHierarchyBehavior => HierarchyBehavior == HierarchyBehavior.SinglePathElement;

        public ImportValues Hierarchy {
            get {
                CheckImportValueType(ImportValueType.Hierarchy);
                return _hierarchy;
            }
        }

        public bool IsEmpty => _importValueType == ImportValueType.Empty;

        public override String ToString() {
            return ToDebugString();
        }

        /// <summary>
        /// The result is wrapped in single quotes except for item ids, so a parent id 7 shows as
        /// '7' but an item id 42 as 42.
        /// </summary>
        public string ToDisplay(Quotes quotes = Quotes.WithQuotes) {
            string display;
            switch (_importValueType) {
                case ImportValueType.Empty:
                    display = "<Empty>";
                    break;
                case ImportValueType.Hierarchy:
                    // Elements are rendered without their own quotes and joined with '|', and the
                    // joined text then gets one pair of quotes as a whole.
                    display = string.Join("|", Hierarchy.Select(iv => iv.ToDisplay(Quotes.WithoutQuotes)));
                    break;
                case ImportValueType.ParentId:
                    display = $"{ParentId}";
                    break;
                case ImportValueType.Item:
                    display = $"{Item}";
                    break;
                case ImportValueType.Binary:
                    display = $"{Binary}";
                    break;
                case ImportValueType.String:
                case ImportValueType.Number:
                case ImportValueType.Date:
                case ImportValueType.Boolean:
                    display = Default.ToDisplay() ?? "";
                    break;
                default:
                    throw new Exception($"Unknown {nameof(ImportValueType)} '{_importValueType}'");
            }
            if (quotes == Quotes.WithQuotes && _importValueType != ImportValueType.Item) {
                display = '\'' + display + '\'';
            }
            return display;
        }

        public string ToDebugString() {
            // This starting text is replaced in every branch that does not throw.
            string debug = $"{nameof(_importValueType)} '{_importValueType}'";
            switch (_importValueType) {
                case ImportValueType.Empty:
                    debug = "<Empty>";
                    break;
                case ImportValueType.Hierarchy:
                    debug = $"Hierarchical [{this.getHierarchyBehaviorDesignator()}, {Hierarchy.Count}]: {string.Join(", ", Hierarchy.Select(iv => iv.ToDebugString()))}";
                    break;
                case ImportValueType.ParentId:
                    debug = $"ParentId: {ParentId}";
                    break;
                case ImportValueType.Item:
                    debug = $"ItemId: {Item}";
                    break;
                case ImportValueType.Binary:
                    debug = $"'{Binary}'";
                    break;
                case ImportValueType.String:
                case ImportValueType.Number:
                case ImportValueType.Date:
                case ImportValueType.Boolean:
                    debug = "'" + Default.ToDisplay() + "'";
                    break;
                default:
                    throw new Exception($"Unknown {nameof(ImportValueType)} '{_importValueType}'");
            }
            return debug;
        }

        /// <summary>
        /// Short tag for debug output; for example, a full-path hierarchy of two elements prints as
        /// "Hierarchical [FULL, 2]:" followed by its elements.
        /// </summary>
        private string getHierarchyBehaviorDesignator() {
            string hierarchyBehaviorDesignator;
            switch (this.HierarchyBehavior) {
                case HierarchyBehavior.Indetermined:
                    hierarchyBehaviorDesignator = "INDET";
                    break;
                case HierarchyBehavior.FullPath:
                    hierarchyBehaviorDesignator = "FULL";
                    break;
                case HierarchyBehavior.SinglePathElement:
                    hierarchyBehaviorDesignator = "SINGLE";
                    break;
                default:
                    throw new Exception($"Unknown {nameof(HierarchyBehavior)} '{this.HierarchyBehavior}'");
            }
            return hierarchyBehaviorDesignator;
        }

        public string AsPqlString {
            get {
                // The Default check runs first, so Hierarchy and Empty values fail in the Default
                // getter before reaching the switch. Booleans pass this check and are refused by
                // the switch.
                if (_importValueType != ImportValueType.Item && _importValueType != ImportValueType.ParentId && Default == null) {
                    throw new Exception("Trying to output a null-value by calling method AsPqlString");
                }
                string pqlString;
                switch (_importValueType) {
                    case ImportValueType.Boolean:
                    case ImportValueType.Hierarchy:
                    case ImportValueType.Empty:
                        throw new Exception($"{nameof(ImportValueType)} '{_importValueType}' cannot be output as a PqlString");
                    case ImportValueType.Binary:
                        pqlString = Binary.BinaryId.Value.ToString();
                        break;
                    case ImportValueType.Number:
                        // Numbers use the invariant culture and dates the fixed yyyy-MM-dd form,
                        // so the text does not depend on the current culture; for example, 1.5
                        // stays "1.5".
                        pqlString = Number.ToString(CultureInfo.InvariantCulture);
                        break;
                    case ImportValueType.Date:
                        pqlString = Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        break;
                    case ImportValueType.String:
                        pqlString = String;
                        break;
                    case ImportValueType.Item:
                        pqlString = Item.ToString();
                        break;
                    case ImportValueType.ParentId:
                        pqlString = ParentId.ToString();
                        break;
                    default:
                        throw new Exception($"Unknown {nameof(ImportValueType)} '{_importValueType}'");
                }
                return pqlString;
            }
        }

        /// <summary>
        /// Readable only after SetRowItemAndParentId, and before that the getter throws.
        /// Hierarchical values reject both get and set, because their row ids live in their
        /// elements.
        /// </summary>
        public int RowItemId {
            get {
                throwIfHierarchical(nameof(RowItemId));
                throwIfNull(nameof(RowItemId), _rowItemId);
                return _rowItemId.Value;
            }
            private set {
                throwIfHierarchical(nameof(RowItemId));
                _rowItemId = value;
            }
        }

        public int RowParentItemId {
            get {
                throwIfHierarchical(nameof(RowParentItemId));
                throwIfNull(nameof(RowParentItemId), _rowParentId);
                return _rowParentId.Value;
            }
            private set {
                throwIfHierarchical(nameof(RowParentItemId));
                _rowParentId = value;
            }
        }

        /// <summary>
        /// Takes the row item id of the last hierarchy element, which must be non-hierarchical and
        /// already have its ids set; an empty hierarchy makes Last throw.
        /// </summary>
        public int HierarchicalLeafRowItemId {
            get {
                throwIfNotHierarchical(nameof(HierarchicalLeafRowItemId));
                return Hierarchy.Last().RowItemId;
            }
        }

        /// <summary>
        /// Both ids are set through the private setters, which throw for hierarchical values. The
        /// item id is assigned first, so such a failure leaves neither id set.
        /// </summary>
        public void SetRowItemAndParentId(int rowItemId, int rowParentId) {
            RowItemId = rowItemId;
            RowParentItemId = rowParentId;
        }

        /// <summary>
        /// Shared guard of the typed getters; for example, reading Number from a String value
        /// throws with both type names.
        /// </summary>
        private void CheckImportValueType(ImportValueType checkImportValueType) {
            if (_importValueType != checkImportValueType) {
                throw new Exception($"Not allowed to get {checkImportValueType} from an {nameof(ImportValue)} that is {_importValueType}");
            }
        }

        /// <summary>
        /// Records the tag before testing for null, so the thrown message names the intended type.
        /// </summary>
        private void SetImportValueType<T>(T? nullable, ImportValueType importValueType)
            where T : struct {
            _importValueType = importValueType;
            if (!nullable.HasValue) {
                ThrowExceptionSinceNull(importValueType);
            }
        }
        private void throwIfHierarchical(string propertyName) {
            if (IsHierarchical) {
                throw new Exception($"Can't access {propertyName} for hierarchical {nameof(ImportValue)}");
            }
        }
        private void throwIfNotHierarchical(string propertyName) {
            if (!IsHierarchical) {
                throw new Exception($"Can't access {propertyName} for a non-hierarchical {nameof(ImportValue)}");
            }
        }
        private void throwIfNull(string propertyName, int? itemId) {
            if (!itemId.HasValue) {
                throw new Exception($"Trying to access {propertyName} on {nameof(ImportValue)} which is null");
            }
        }
        /// <summary>
        /// Always throws, and the string case adds the empty-string wording because the string
        /// constructor also rejects "".
        /// </summary>
        private static void ThrowExceptionSinceNull(ImportValueType importValueType) {
            if (importValueType == ImportValueType.String) {
                throw new Exception($"Tried to create {nameof(ImportValue)} of {nameof(ImportValueType)} '{importValueType}' with a null-value or an empty string");
            }
            throw new Exception($"Tried to create {nameof(ImportValue)} of {nameof(ImportValueType)} '{importValueType}' with a null-value");
        }
    }
}
