/*
 * Holds the filter setup for one searchable feature type and turns it into the values and
 * identifier a search needs. The filter type, mode, dimension and scope setters push each other
 * into matching states. They then rebuild cached option lists (dimensions, scopes, value
 * creations, operators, styles), and the operator list also resets the chosen operator. GetValues
 * combines the stored Values with either selectable items or exact filter expressions to build
 * display entries. Property and GetIdentifier turn the current data type, filter type, scope and
 * operator into the field the search targets.
 */
using System; 
using System.Collections; 
using System.Collections.Generic; 
using System.Data; 
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Renraro.Localization;

namespace Renraro.Model
{
	public class SearchMember
	{
		object tag = null;
		/// <summary>
		/// Fixed at construction; a base-type member always searches with Equal, and its Property
		/// is always BaseTypeID.
		/// </summary>
		bool isBaseType = false;
		
		#region Filter
		SearchType filterType = SearchType.Search;
		FilterMode mode = FilterMode.Search;
		FilterDimension dimension = FilterDimension.Single;
		SearchScope scope = SearchScope.None;
		FilterValueCreation valueCreation = FilterValueCreation.None;
		/// <summary>
		/// Raw stored default; the DefaultValue getter maps it to null or "" on read.
		/// </summary>
		object defaultValue = null;
		object defaultValueLookUp = null;
		ClauseOperator oper = ClauseOperator.Equal;
		string style = string.Empty;
		const int DEFAULTMULTIFILTERHEIGHT = 3;
		/// <summary>
		/// Cached option lists below start as null and are built on first read of their properties,
		/// then rebuilt by the setters that affect them.
		/// </summary>
		SearchType[] filterTypes = null;
		object filterTypesLookUp = null;
		FilterDimension[] dimensions = null;
		SearchScope[] scopes = null;
		object scopeLookUp = null;
		FilterValueCreation[] valueCreations = null;
		object valueCreationLookUp = null;
		ClauseOperators operators = null;
		object operatorsLookUp = null;
		DataView styles = null;
		object stylesLookUp = null;
		#endregion Filter

		public SearchMember(IFeatureBase type) : this(type, false)
		{ }
		/// <summary>
		/// For a base type, the filter targets the base type and Values is seeded with the type's
		/// own ID, so the search starts already matching that type.
		/// </summary>
		public SearchMember(IFeatureBase type, bool isBaseType)
		{
			Type       = type;
			this.isBaseType = isBaseType;

			if (isBaseType)
			{
				FilterProperty = SearchProperty.BaseType;
				FilterOperator = ClauseOperator.Equal;
				Values         = new List<object> { type.ID };
			}

			initialize();
		}

		/// <summary>
		/// filterType already starts as Search, so the FilterType assignment returns early and the
		/// explicit update calls are what build every list for the starting state.
		/// </summary>
		void initialize()
		{
			FilterType = SearchType.Search;
			updateDimensions();
			updateScopes();
			updateValueCreations();
			updateOperators();
			updateStyles();
		}

		/// <summary>
		/// In Search mode each entry becomes one search value; in Select mode entries mark which
		/// items count as chosen in GetValues.
		/// </summary>
		public List<object> Values { get; private set; } = new List<object>();

		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		/// <summary>
		/// Empty means no language is chosen, so Caption and CaptionAlternative fall back to
		/// whatever caption the type has.
		/// </summary>
		private string language = "";

		public List<FilterExpExact> FilterExpExacts { get; set; }
		public List<FilterExpInterval> FilterExpIntervals { get; set; }
		public List<SearchSelectable> FilterSelectables { get; set; }

		public IFeatureBase Type { get; set; }

		public int TypeID => Type.ID;

		/// <summary>
		/// IDs below 100 resolve to the type's BaseFeatureID. For example, TypeID 42 gives
		/// BaseFeatureID, while 250 gives 250. GetValues uses this to match selectable items.
		/// </summary>
		public int TypeIdActual => TypeID < 100 ? Type.BaseFeatureID : TypeID;

		public string TypeName => Type.Name;

		public string Caption
		{
			get
			{
				if (string.IsNullOrEmpty(language)) return Type.GetAnyCaption();
				else                                return Type.GetCaption(language);
			}
		}

		public string CaptionAlternative
		{
			get
			{
				if (string.IsNullOrEmpty(language)) return Type.GetAnyCaptionAlternative();
				else                                return Type.GetCaptionAlternative(language);
			}
		}
		
		public DataType DataType => Type.DataType;
		
		public bool IsBaseType => isBaseType;

		#region Filter

		/// <summary>
		/// Set only by the base-type constructor path; otherwise both stay at their default values.
		/// </summary>
		public SearchProperty FilterProperty { get; }

		public ClauseOperator FilterOperator { get; }

		public SearchType FilterType
		{
			get
			{
				return filterType;
			}
			set
			{
				if (filterType == value)
				{
					return;
				}
				filterType = value;

				switch (filterType)
				{
					// Mode must be set before Dimension: the Mode setter resets Dimension to
					// Single and filterType to Search or Select, and Dimension then restores
					// MinMax or SelectMulti; Hidden is put back last. The lists are refreshed only
					// by those two setters, so a change that leaves both unchanged refreshes
					// nothing.
					case SearchType.Search:  Mode      = FilterMode.Search; Dimension = FilterDimension.Single; break;
					case SearchType.MinMax:  Mode      = FilterMode.Search; Dimension = FilterDimension.MinMax; break;
					case SearchType.Select:  Mode      = FilterMode.Select; Dimension = FilterDimension.Single; break;
					case SearchType.SelectMulti: Mode  = FilterMode.Select; Dimension = FilterDimension.Multi;  break;
					case SearchType.Hidden:  Mode      = FilterMode.Search; Dimension = FilterDimension.Single; filterType = SearchType.Hidden; break;
				}
			}
		}

		public FilterMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				if (mode == value)
				{
					return;
				}
				mode = value;

				// Search mode has no scope or value creation, while Select mode starts with exact
				// scope and automatically created values.
				if (mode == FilterMode.Search)
				{
					Scope        = SearchScope.None;
					ValueCreation = FilterValueCreation.None;
					filterType   = SearchType.Search;
				}
				else
				{
					Scope        = SearchScope.Exact;
					ValueCreation = FilterValueCreation.Auto;
					filterType   = SearchType.Select;
				}
				// Dimension is reset before dimensions is cleared and rebuilt, because the allowed
				// dimensions depend on the new mode.
				Dimension = FilterDimension.Single;
				dimensions = null;

				updateDimensions();
				updateScopes();
				updateValueCreations();
				updateOperators();
				updateStyles();
			}
		}

		public FilterDimension Dimension
		{
			get
			{
				return dimension;
			}
			set
			{
				if (dimension == value)
				{
					return;
				}
				dimension = value;
				
				// Every dimension change resets the height to 1; only Multi then raises it to the
				// default of 3 rows.
				FilterHeight = 1;
				if (dimension == FilterDimension.MinMax)
				{
					filterType = SearchType.MinMax;
				}
				else if (dimension == FilterDimension.Multi)
				{
					filterType   = SearchType.SelectMulti;
					FilterHeight = DEFAULTMULTIFILTERHEIGHT;
					// Multi selection only supports exact scope, so Intervals is never kept
					// alongside it.
					Scope        = SearchScope.Exact;
				}

				updateScopes();
				updateOperators();
				updateStyles();
			}
		}

		public SearchScope Scope
		{
			get
			{
				return scope;
			}
			set
			{
				if (scope == value)
				{
					return;
				}
				scope = value;

				// Rebuilding operators also overwrites oper, so any operator chosen earlier is
				// lost when the scope changes.
				updateOperators();
			}
		}

		public FilterValueCreation ValueCreation
		{
			get
			{
				return valueCreation;
			}
			set
			{
				if (valueCreation == value)
				{
					return;
				}
				valueCreation = value;
			}
		}

		public object DefaultValue
		{
			get
			{
				// Returns null for a Boolean type with no default, or for the BooleanValues.Null
				// marker; otherwise it returns the stored value, or "" when none is set.
				return DataType == DataType.Boolean && defaultValue == null || defaultValue is BooleanValues && (BooleanValues)defaultValue == BooleanValues.Null ? null : defaultValue ?? "";
			}
			set
			{
				defaultValue = value;
			}
		}

		[XmlIgnore]
		public object DefaultValueLookUp
		{
			get
			{
				return defaultValueLookUp;
			}
			set
			{
				if (defaultValueLookUp == value)
				{
					return;
				}
				defaultValueLookUp = value;
			}
		}
		
		public char OperatorId
		{
			get
			{
				return oper.Id;
			}
			set
			{
				// Relies on ClauseOperator's explicit conversion from char; the operator list is
				// not checked.
				oper = (ClauseOperator)value;
			}
		}

		public ClauseOperator Operator
		{
			get
			{
				return oper;
			}
			set
			{
				// Does not touch the Operators list; a later mode, dimension or scope change
				// replaces this value.
				oper = value;
			}
		}

		public string Language
		{
			get
			{
				return language;
			}
			set
			{
				language = value;
			}
		}

		public SearchProperty Property
		{
			get
			{
				   // Number and Boolean search the Number field, String, Image and File the String
				   // field, Date the Date field, and Text and Link the Text field. Other data
				   // types stay Default.
				   if (IsBaseType) return SearchProperty.BaseTypeID;

				SearchProperty property = SearchProperty.Default;
				switch (DataType)
				{
					case DataType.Number:
					case DataType.Boolean: property = SearchProperty.Number; break;
					case DataType.String:
					case DataType.Image:
					case DataType.File:    property = SearchProperty.String; break;
					case DataType.Date:    property = SearchProperty.Date;   break;
					case DataType.Text:
					case DataType.Link:    property = SearchProperty.Text;   break;
				}
				      
				// Selectable types in exact Select or SelectMulti search by item ID. For example,
				// an exact Select on a Number type with operator Equal yields ID, but operator ids
				// 'G', 'S', 'g' and 's' keep the data-type property.
				if (Type.SelectValues && (FilterType == SearchType.Select || FilterType == SearchType.SelectMulti) && Scope == SearchScope.Exact)
				{
					   switch (oper.Id)
					{
						case 'G':
						case 'S':
						case 'g':
						case 's': break;

						default:
							property = SearchProperty.ID; break;
					}
				}
				return property;
			}
		}

		public string Style
		{
			get
			{
				return style;
			}
			set
			{
				if (style == value)
				{
					return;
				}
				style = value;
			}
		}

		public int FilterHeight
		{
			get
			{
				return filterHeight;
			}
			set
			{
				if (filterHeight == value)
				{
					return;
				}
				if (value <= 0)
				{
					// If the FilterHeight lesser or equal to zero it will disappear in FilterGroup.Select panel and cause the filter group to resize to an undesired size
					filterHeight = 1;
				}
				else
				{
					filterHeight = value;
				}
			}
		}
		private int filterHeight = 1;

		[XmlIgnore]
		public SearchType[] FilterTypes
		{
			get
			{
				// Built once on the first read and then reused; no setter in this class clears it.
				if (filterTypes == null)
				{
					updateFilterTypes();
				}
				return filterTypes;
			}
		}
		void updateFilterTypes()
		{
			var arr = new ArrayList(4);
			// Remote fields without selectable values get no MinMax filter type and are searched
			// with Equal in updateOperators.
			var isRemote = Type.RemoteID > 0 && !Type.SelectValues;

			arr.Add(SearchType.Search);
			switch (DataType)
			{
				case DataType.Number:
				case DataType.Date:
				case DataType.Boolean:
					if (!isRemote)
						arr.Add(SearchType.MinMax);
					break;

				case DataType.String:
				case DataType.Search:
					arr.Add(SearchType.Select);
					break;
			}

			// Example: a Number type with SelectValues gets Search, MinMax, Select and
			// SelectMulti, and a String type gets Select only once.
			if (DataType != DataType.Image && DataType != DataType.File && DataType != DataType.Text && Type.SelectValues)
			{
				if (!arr.Contains(SearchType.Select))
					arr.Add(SearchType.Select);
				arr.Add(SearchType.SelectMulti);
			}
			filterTypes = (SearchType[])arr.ToArray(typeof(SearchType));
		}

		[XmlIgnore]
		public object FilterTypesLookUp
		{
			get
			{
				return filterTypesLookUp;
			}
			set
			{
				if (filterTypesLookUp == value)
				{
					return;
				}
				filterTypesLookUp = value;
			}
		}

		[XmlIgnore]
		public FilterDimension[] Dimensions
		{
			get
			{
				if (dimensions == null)
				{
					updateDimensions();
				}
				return dimensions;
			}
		}
		void updateDimensions()
		{
			var arr = new ArrayList(2);
			arr.Add(FilterDimension.Single);
			// Search mode offers MinMax only for ordered or Boolean data; Select mode always
			// offers Multi.
			if (Mode == FilterMode.Search)
			{
				switch (DataType)
				{
					case DataType.Number:
					case DataType.Date:
					case DataType.Boolean: arr.Add(FilterDimension.MinMax); break;
				}
			}
			else
			{
				arr.Add(FilterDimension.Multi);
			}
			dimensions = (FilterDimension[])arr.ToArray(typeof(FilterDimension));
		}

		[XmlIgnore]
		public object DimensionLookUp { get; set; }

		[XmlIgnore]
		public SearchScope[] Scopes
		{
			get
			{
				if (scopes == null)
				{
					updateScopes();
				}
				return scopes;
			}
		}
		void updateScopes()
		{
			var arr = new ArrayList(2);
			// Intervals is offered only for single Select on Number, Date or Boolean data; Search
			// mode has only None.
			if (Mode == FilterMode.Select)
			{
				arr.Add(SearchScope.Exact);
				if (Dimension == FilterDimension.Single)
				{
					switch (DataType)
					{
						case DataType.Number:
						case DataType.Date:
						case DataType.Boolean: arr.Add(SearchScope.Intervals); break;
					}
				}
			}
			else
			{
				arr.Add(SearchScope.None);
			}
			scopes = (SearchScope[])arr.ToArray(typeof(SearchScope));
		}

		[XmlIgnore]
		public object ScopeLookUp
		{
			get
			{
				return scopeLookUp;
			}
			set
			{
				if (scopeLookUp == value)
				{
					return;
				}
				scopeLookUp = value;
			}
		}

		[XmlIgnore]
		public FilterValueCreation[] ValueCreations
		{
			get
			{
				if (valueCreations == null)
				{
					updateValueCreations();
				}
				return valueCreations;
			}
		}
		void updateValueCreations()
		{
			var arr = new ArrayList(2);
			// Select mode offers Auto and Defined value creation; Search mode offers only None.
			if (Mode == FilterMode.Select)
			{
				arr.Add(FilterValueCreation.Auto);
				arr.Add(FilterValueCreation.Defined);
			}
			else
			{
				arr.Add(FilterValueCreation.None);
			}
			valueCreations = (FilterValueCreation[])arr.ToArray(typeof(FilterValueCreation));
		}

		[XmlIgnore]
		public object ValueCreationLookUp
		{
			get
			{
				return valueCreationLookUp;
			}
			set
			{
				if (valueCreationLookUp == value)
				{
					return;
				}
				valueCreationLookUp = value;
			}
		}

		[XmlIgnore]
		public ClauseOperators Operators
		{
			get
			{
				if (operators == null)
				{
					// The list must exist before updateOperators runs, because that method fills
					// this same instance.
					operators = new ClauseOperators();
					updateOperators();
				}
				return operators;
			}
		}
		void updateOperators()
		{
			var ids = new List<char>();
			// For remote fields, Text and String searches default to Equal instead of MATCH, and
			// Text gets no operator list.
			var isRemote = Type.RemoteID > 0 && !Type.SelectValues;

			// Base types keep an empty list and always use Equal; a Hidden filter type matches no
			// case, so its list is empty and oper is kept.
			if (IsBaseType)
			{
				oper = ClauseOperator.Equal;
			}
			else
			{
				switch (FilterType)
				{
					case SearchType.Search:
						if (DataType == DataType.Text)
						{
						    if (isRemote)
                            {
                                oper = ClauseOperator.Equal;
                            }
                            else
                            {
                                ids.Add(ClauseOperator.LIKE.Id);
                                ids.Add(ClauseOperator.NotLIKE.Id);
                                ids.Add(ClauseOperator.MATCH.Id);
                                ids.Add(ClauseOperator.NotMATCH.Id);
                                oper = ClauseOperator.MATCH;
                            }
                        }
						else if (DataType == DataType.String || DataType == DataType.File || DataType == DataType.Image)
						{
							ids.Add(ClauseOperator.Equal.Id);
							ids.Add(ClauseOperator.NotEqual.Id);
							ids.Add(ClauseOperator.GreaterThan.Id);
							ids.Add(ClauseOperator.GreaterThanEqual.Id);
							ids.Add(ClauseOperator.SmallerThan.Id);
							ids.Add(ClauseOperator.SmallerThanEqual.Id);
							ids.Add(ClauseOperator.In.Id);
							ids.Add(ClauseOperator.LIKE.Id);
							ids.Add(ClauseOperator.NotLIKE.Id);
							ids.Add(ClauseOperator.MATCH.Id);
							ids.Add(ClauseOperator.NotMATCH.Id);
						    if (isRemote) 
                            {
							    oper = ClauseOperator.Equal;
							}
							else
							{
								oper = ClauseOperator.MATCH;
							}
						}
						else if (DataType == DataType.Number || DataType == DataType.Date)
						{
							ids.Add(ClauseOperator.Equal.Id);
							ids.Add(ClauseOperator.NotEqual.Id);
							ids.Add(ClauseOperator.GreaterThan.Id);
							ids.Add(ClauseOperator.GreaterThanEqual.Id);
							ids.Add(ClauseOperator.SmallerThan.Id);
							ids.Add(ClauseOperator.SmallerThanEqual.Id);
							oper = ClauseOperator.Equal;
						}
						else
						{
							ids.Add(ClauseOperator.Equal.Id);
							ids.Add(ClauseOperator.NotEqual.Id);
							oper = ClauseOperator.Equal;
						}
						break;

					case SearchType.MinMax:
						ids.Add(ClauseOperator.BETWEEN.Id);
						oper = ClauseOperator.BETWEEN;
						break;

					case SearchType.Select:
						if (Scope == SearchScope.Exact)
						{
							ids.Add(ClauseOperator.Equal.Id);
							ids.Add(ClauseOperator.NotEqual.Id);
							if (Type.SelectValues && Type.AllowHierarchy)
							{
								ids.Add(ClauseOperator.InHierarchyOf.Id);
							}
							oper = ClauseOperator.Equal;
							switch (DataType)
							{
								case DataType.Number:
								case DataType.Date:
								case DataType.Boolean:
									ids.Add(ClauseOperator.GreaterThan.Id);
									ids.Add(ClauseOperator.GreaterThanEqual.Id);
									ids.Add(ClauseOperator.SmallerThan.Id);
									ids.Add(ClauseOperator.SmallerThanEqual.Id);
									break;

								case DataType.Search:
									ids.Add(ClauseOperator.Execute.Id);
									oper = ClauseOperator.Execute;
									break;
							}
						}
						else
						{
							ids.Add(ClauseOperator.BETWEEN.Id);
							oper = ClauseOperator.BETWEEN;
						}
						break;

					case SearchType.SelectMulti:
						if (Scope == SearchScope.Exact)
						{
							ids.Add(ClauseOperator.Equal.Id);
							ids.Add(ClauseOperator.NotEqual.Id);
							ids.Add(ClauseOperator.In.Id);
							oper = ClauseOperator.In;
						}
						break;
				}
			}

			// When the list does not exist yet, reading Operators creates it and runs a nested
			// update first. This outer call then clears and refills it, so the result is the same.
			Operators.Clear();
			// The list stays empty for base types, for remote Text fields, and for SelectMulti
			// without Exact scope. In those cases only oper is set.
			if (ids.Count > 0)
				ClauseOperators.Select(ids.ToArray(), operators);
		}

		[XmlIgnore]
		public object OperatorsLookUp
		{
			get
			{
				return operatorsLookUp;
			}
			set
			{
				if (operatorsLookUp == value)
				{
					return;
				}
				operatorsLookUp = value;
			}
		}

		[XmlIgnore]
		public DataView Styles
		{
			get
			{
				if (styles == null)
				{
					// The view wraps the shared styles table, and updateStyles narrows it with a
					// RowFilter instead of copying rows.
					styles = new DataView(SearchStyle.StylesAsDataTable);
					updateStyles();
				}
				return styles;
			}
		}

		#region STYLE
		/// <summary>
		/// These names match the IDs quoted in the row filters of updateStyles.
		/// </summary>
		static class STYLE
		{
			public const string Check = "Check";
			public const string Combo = "Combo";
			public const string Field = "Field";
			public const string Radio = "Radio";
			public const string Tree  = "Tree";
		}
		#endregion STYLE

		void updateStyles()
		{
			// Each case also sets Style to that case's default. For example, Select on a String
			// type without SelectValues filters to ID IN ( 'Combo','Radio' ) and picks Combo.
			var styleIds = "";
			switch (FilterType)
			{
				case SearchType.Search:
				case SearchType.MinMax:
					styleIds = @"'Field'";
					Style = STYLE.Field;
					break;

				case SearchType.Select:
					if (Type.SelectValues)
					{
						if (DataType == DataType.Image || DataType == DataType.File)
						{
							styleIds = @"'Combo'";
						}
						else
						{
							styleIds = @"'Combo','Radio','Tree'";
						}
					}
					else
					{
						styleIds = @"'Combo','Radio'";
					}
					Style = STYLE.Combo;
					break;

				case SearchType.SelectMulti:
					styleIds = @"'Check','Tree'";
					Style = STYLE.Check;
					break;
			}

			if (styleIds != "")
			{
				Styles.RowFilter = "ID IN ( " + styleIds + " )";
			}
			else
			{
				// A filter that is never true hides every style, which is what Hidden gets; Style
				// is left as it was.
				Styles.RowFilter = "1=0";
			}
		}

		[XmlIgnore]
		public object StylesLookUp
		{
			get
			{
				return stylesLookUp;
			}
			set
			{
				if (stylesLookUp == value)
				{
					return;
				}
				stylesLookUp = value;
			}
		}

		static FilterMode[] modes = null;
		/// <summary>
		/// A single static array shared by all instances, filled on the first read with Search and
		/// Select.
		/// </summary>
		public static FilterMode[] Modes
		{
			get
			{
				if (modes == null)
				{
					modes = new FilterMode[2];
					modes[0] = FilterMode.Search;
					modes[1] = FilterMode.Select;
				}
				return modes;
			}
		}
		#endregion Filter	

		public SearchValues GetValues()
		{
			// Search mode copies Values directly; Select mode builds one entry per selectable item
			// or per exact expression, each with a caption, a value and a flag showing whether
			// Values already holds it.
			var vals = new SearchValues();

			// Each item starts from "", so in Single dimension an item with no value shows an
			// empty entry. Data types without a case below behave the same way.
			object value   = "";
			object caption = "";

			if (Mode == FilterMode.Search)
			{
				foreach (var val in Values)
					vals.Add(new SearchValue("", val, true, 0, 0));
			}
			else if (Type.SelectValues)
			{
				// Requires FilterSelectables to be set, otherwise LINQ Where throws; items are
				// matched on TypeIdActual, not on TypeID.
				var selectable = FilterSelectables.Where(r => r.TypeID == TypeIdActual);
				foreach (var item in selectable)
				{
					value = ""; caption = "";
					switch (DataType)
					{
						case DataType.Number:
							if (item.Number.HasValue)
							{
								value = item.Number.Value;
							}
							else if (Dimension == FilterDimension.Multi)
							{
								// In Multi dimension, items without a value are dropped instead of
								// being shown as empty entries.
								continue;
							}
							caption = value;
							break;

						case DataType.String:
						case DataType.Search:
							if (!string.IsNullOrEmpty(item.String))
							{
								value = item.String;
							}
							else if (Dimension == FilterDimension.Multi)
							{
								continue;
							}
							caption = value;
							break;

						case DataType.Date:
							if (item.Date.HasValue)
							{
								// Dates become short date strings in the current culture, so
								// hasValue compares them as text.
								value = item.Date.Value.ToShortDateString();
							}
							else if (Dimension == FilterDimension.Multi)
							{
								continue;
							}
							caption = value;
							break;
					}

					// When the search targets IDs, the value becomes the item ID, while the
					// caption still shows the data value.
					if (Property == SearchProperty.ID || Property == SearchProperty.BaseTypeID)
						value = item.ItemID;

					caption = getCaption(caption);
					// Adding "" turns a null caption into an empty string; the parent ID, brand
					// and order are passed on for the selectable layout.
					vals.Add(new SearchValue(caption + "", value, hasValue(value), item.ItemParentID, item.Brand, item.Order));
				}
			}
			else
			{
				// Requires FilterExpExacts to be set; matched on Type.ID. Search-typed strings
				// have no case here and keep "".
				var exacts = FilterExpExacts.Where(r => r.TypeID == Type.ID);
				foreach (var item in exacts)
				{
					value = ""; caption = "";
					switch (DataType)
					{
						case DataType.Number:
							if (item.Number.HasValue)
							{
								value = item.Number.Value;
							}
							else if (Dimension == FilterDimension.Multi)
							{
								continue;
							}
							caption = value;
							break;

						case DataType.String:
							if (!string.IsNullOrEmpty(item.String))
							{
								value = item.String;
							}
							else if (Dimension == FilterDimension.Multi)
							{
								continue;
							}
							caption = value;
							break;

						case DataType.Date:
							if (item.Date.HasValue)
							{
								value = item.Date.Value.ToShortDateString();
							}
							else if (Dimension == FilterDimension.Multi)
							{
								continue;
							}
							caption = value;
							break;
					}
					caption = getCaption(caption);
					vals.Add(new SearchValue(caption + "", value, hasValue(value), 0, 0));
				}
			}
			return vals;
		}

		/// <summary>
		/// Operators that only pick values (Equal, In, InHierarchyOf, Execute) leave the caption
		/// bare; any other operator is prefixed, so a value 5 shows as that operator's caption
		/// followed by " 5".
		/// </summary>
		private object getCaption(object caption)
		{
			if (oper != ClauseOperator.Equal && oper != ClauseOperator.In
			 && oper != ClauseOperator.InHierarchyOf && oper != ClauseOperator.Execute)
			{
				caption = oper.Caption + " " + caption;
			}
			return caption;
		}

		private bool hasValue(object value)
		{
			foreach (var val in Values)
			{
				// Each stored value is converted to the candidate's runtime type before comparing,
				// so a stored long 5 matches an int 5. A stored value that cannot convert makes
				// Convert.ChangeType throw.
				if (System.Convert.ChangeType(val, value.GetType()).Equals(value))
				{
					return true;
				}
			}
			return false;
		}

		public void SetValues(List<object> values)
		{
			// Keeps the caller's list instance, so later changes to that list show up in Values.
			Values = values;
		}

		[XmlIgnore]
		public FilterValuesModel ValuesModel
		{
			get
			{
				// Only Select mode has a values model. With selectable types it is Selectable;
				// otherwise Exact gives ExplicitDistinct and Intervals gives ExplicitMinMax. A
				// String type in Select mode falls through to None.
				if (Mode == FilterMode.Select)
				{
					if (Type.SelectValues)
					{
						if (Scope == SearchScope.Exact)
						{
							switch (DataType)
							{
								case DataType.Number:
								case DataType.Date:
								case DataType.Boolean:
								case DataType.Search:
									return FilterValuesModel.Selectable;
							}
						}
						else if (Scope == SearchScope.Intervals)
						{
							switch (DataType)
							{
								case DataType.Number:
								case DataType.Date:
									return FilterValuesModel.Selectable;
							}
						}
					}
					else if (Scope == SearchScope.Exact)
					{
						switch (DataType)
						{
							case DataType.Number:
							case DataType.Date:
							case DataType.Boolean:
								return FilterValuesModel.ExplicitDistinct;
						}
					}
					else if (Scope == SearchScope.Intervals)
					{
						switch (DataType)
						{
							case DataType.Number:
							case DataType.Date:
								return FilterValuesModel.ExplicitMinMax;
						}
					}
				}
				return FilterValuesModel.None;
			}
		}
		#region Filter

		/// <summary>
		/// Null (-1) is the marker DefaultValue turns into null.
		/// </summary>
		public enum BooleanValues
		{
			Null    = -1,
			False   =  0,
			Neutral =  1,
			True    =  2,
		}

		#endregion Filter

		#region Filter
		public string GetIdentifier()
		{
			var identifier = "";
			// Types from 100 up that are not base types get an ID prefix. For example, TypeID 150
			// with Property Number gives "150.Number", while a Default property gives just "150.".
			if (TypeID > 99 && !IsBaseType)
			{
				identifier = string.Format("{0}.", TypeID);
			}

			// Base types use the property's own Name, and selectable ID searches use "ID"; the
			// others use the data type name.
			if (Property == SearchProperty.BaseTypeID)            identifier += Property.Name;
			else if (Property == SearchProperty.ID)               identifier += "ID";
			else if (Property == SearchProperty.Number)           identifier += DataType.Number.ToString();
			else if (Property == SearchProperty.Date)             identifier += DataType.Date.ToString();
			else if (Property == SearchProperty.String)           identifier += DataType.String.ToString();
			else if (Property == SearchProperty.Text)             identifier += DataType.Text.ToString();
			else if (Property != SearchProperty.Default)
			{
				// Any property value without a mapping above stops the search from being built.
				throw new Exception(string.Format("Filterproperty: {0} is not supported in searches", Property));
			}
			return identifier;
		}
		#endregion Filter
	}
}
