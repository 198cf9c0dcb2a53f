using System;
namespace GeneralClass
{
    /// <summary>
    /// Settings of the whole program, read by GlobalError. A caller of the library sets them;
    /// until then they hold the plain defaults (null, false, 0).
    /// </summary>
    public static class General
    {

        #region Declaration
        /// <summary>
        /// Folder of errorlog.log. Null or "" makes ErrorHandling log to the current directory.
        /// </summary>
        public static string gblstrExecutableDir;
        /// <summary>
        /// Beep before each prompt.
        /// </summary>
        public static bool gblboolMessageBoxSound;
        /// <summary>
        /// Caption of the boxes that are shown without one.
        /// </summary>
        public static string gblstrRGProductName;
        /// <summary>
        /// With this true and gblstrLang not 0, GetMessage reads the AlternateMessage column.
        /// </summary>
        public static bool gblboolUseCaptionMaster;
        /// <summary>
        /// Language of the messages; 0 is the normal Message column.
        /// </summary>
        public static int gblstrLang;
        #endregion
    }

    /// <summary>
    /// Conversions of the values read from data tables.
    /// </summary>
    public static class BrironexConvert
    {
        /// <summary>
        /// Null or DBNull gives "", anything else its own text.
        /// </summary>
        public static string ToString(object Value)
        {
            return Value == null || Value == DBNull.Value ? "" : Value.ToString();
        }
    }
}
