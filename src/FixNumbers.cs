namespace PackRatFinder
{
    /// <summary>
    /// Band settings hold 0 (band not used), 1 (radio 1) or 2 (radio 2).
    /// </summary>
    public static class FixNumbers
    {
        /// <summary>
        /// Turns a band setting into a count: 0 stays 0, and either radio counts as 1.
        /// </summary>
        public static int makeitOne(int bandSetting)
        {
            return bandSetting == 0 ? 0 : 1;
        }
    }
}
