namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that holds the list of features believed to be licensed by the system for the company.
    /// </summary>
    public class LicensedFeatures
    {
        #region Properties

        /// <summary>
        /// Each flag starts false, so a feature counts as off until the system reports it as
        /// licensed.
        /// </summary>
        public bool Zones { get; set; }

        public bool Waves { get; set; }
        #endregion
    }
}
