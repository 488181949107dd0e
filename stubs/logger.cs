// Stand-in for the maker's logger library: the application log, written to standard error.
using System;

namespace logger
{
    public static class ULog
    {
        public static class AppLog
        {
            public static void Error(Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }
}
