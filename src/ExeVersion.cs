//------------------------------------------------------------------------
//  TaskTrayTracの Ver.
//------------------------------------------------------------------------
namespace TaskTrayTrac
{
    public class ExeVersion
    {
        /// <summary>
        /// Version string of the application, kept as a compile-time constant in four dot-separated
        /// parts.
        /// </summary>
        public const string Version = "2.0.32.290";

    }
}
