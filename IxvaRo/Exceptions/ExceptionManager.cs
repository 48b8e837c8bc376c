using System;

namespace IxvaRo.Exceptions
{
    public static class ExceptionManager
    {
        /// <summary>The same as Util.ShowException, under the name PreferenceManager and PreferenceForm use.</summary>
        public static void ShowException(Exception ex)
        {
            Util.ShowException(ex);
        }
    }
}
