/*
 * Holds one station's entry from the server's JSON answer; applyNetData copies it into the
 * PackRats row whose Call matches CALLS.
 */
namespace PackRatFinder {
    class n1mmDownload {
        public string CALLS { get; set; }
        /// <summary>
        /// Unix seconds; applyNetData turns this into whole minutes of age, so 150 seconds old
        /// gives 2.
        /// </summary>
        public long NEWTIME { get; set; }
        public string FREQ1 { get; set; }
        public string ONBREAK { get; set; }
        public string ONSITE { get; set; }
        public string FREQ2 { get; set; }
        public string MODE2 { get; set; }
        public string GRID { get; set; }
        public string FOCUSRADIONUM { get; set; }
        public string IP { get; set; }
        public string EXTRA { get; set; }
        public string MESSAGE { get; set; }
    }
}
