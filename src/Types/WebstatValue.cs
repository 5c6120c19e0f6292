namespace psadumpschema.Types
{
    /// <summary>
    /// Определяет, что будет за система логов на домене
    /// </summary>
    public enum WebstatValue
    {
        /// <summary>
        /// Webalizer
        /// </summary>
        webalizer,

        /// <summary>
        /// Awstats
        /// </summary>
        awstats,

        /// <summary>
        /// Без логов
        /// </summary>
        none,

        /// <summary>
        /// True
        /// </summary>
        true_,

        /// <summary>
        /// False
        /// </summary>
        false_,

        /// <summary>
        /// Urchin
        /// </summary>
        urchin,

        /// <summary>
        /// SmarterStats
        /// </summary>
        smarterstats
    }
}
