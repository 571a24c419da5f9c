namespace GoogleMobileAds.Api {
    /// <summary>
    /// Demographic gender values.
    /// </summary>
    public enum Gender {
        /// Gender unknown.
        Unknown,

        /// Male.
        Male,

        /// Female.
        Female
    }
}
