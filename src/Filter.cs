/*
 * Plain data holders for a named filter with its search members, and for exact-value and interval
 * filter expressions.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model {
  public class Filter {
    public Guid Id { get; set; }
    public string Name { get; set; }
    public List<SearchMember> FilterMembers { get; set; }

    /// <summary>
    /// The parameterless constructor leaves FilterMembers null. Only the two-argument constructor
    /// creates an empty list.
    /// </summary>
    public Filter () {
    }
    public Filter (Guid id, string name) {
      this.Id = id;
      this.Name = name;
      this.FilterMembers = new List <SearchMember>();
    }
  }

  public class FilterExpExact {
    public int TypeID { get; set; }
    public string String { get; set; }
    public decimal? Number { get; set; }
    public DateTime? Date { get; set; }

    public FilterExpExact() {
    }
  }

  public class FilterExpInterval {
    /// <summary>
    /// Unlike FilterExpExact, these are public fields rather than properties.
    /// </summary>
    public int TypeID;
    public decimal? NumberMin;
    public decimal? NumberMax;
    public DateTime? DateMin;
    public DateTime? DateMax;

    public FilterExpInterval() {
    }
  }
}
