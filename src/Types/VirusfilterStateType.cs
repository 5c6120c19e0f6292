namespace psadumpschema.Types
{
    /// <summary>
    /// Определяет режим работы почтового антивируса
    /// </summary>
    public enum VirusfilterStateType
    {
        /// <summary>
        /// False
        /// </summary>
        none,

        /// <summary>
        /// Входящие и исходящие письма
        /// </summary>
        inout,

        /// <summary>
        /// Только для входящих
        /// </summary>
        in_,

        /// <summary>
        /// Только для исходящих
        /// </summary>
        out_,
    }
}
