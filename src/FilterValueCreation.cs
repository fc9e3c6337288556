namespace Renraro.Model
{
    /// <summary>
    /// Auto: automatical value creation based on the filter's feature values
    ///		  (the relation has to be set in the config grid)
    /// Defined: allow to freely define filter values based on individual rules
    /// </summary>
    public enum FilterValueCreation
    {
        /// <summary>
        /// None, which is 0, means no filter values are created.
        /// </summary>
        None = 0,
        Auto = 1,
        Defined = 2
    }
}
