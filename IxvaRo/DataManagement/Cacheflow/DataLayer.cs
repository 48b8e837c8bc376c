/*
 * Keeps a CacheflowDs in an XML file under the user's application data folder, which
 * LoadCacheflowData reads and SaveCacheflowData writes, creating the folder if needed.
 */
namespace IxvaRo.DataManagement.Cacheflow
{
    using System;
    using System.IO;
    using IxvaRo.Cacheflow;

    public static class DataLayer
    {
        #region Properties
        public static String FlatFilePath
        {
            get
            {
               // Rebuilt on every access, with backslash separators in the fixed part.
               return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\FENVOTIX\NakitAkis.xml";
            }
        }
        #endregion

        #region Flat XML Data Operations
        /// <summary>
        /// Load Cacheflow Data
        /// </summary>
        /// <returns>Loaded Ds</returns>
        public static CacheflowDs LoadCacheflowData()
        {
            CacheflowDs ds = new CacheflowDs();
            // When no file exists yet, an empty dataset is returned instead of an error.
            if (File.Exists(FlatFilePath))
            {
                ds.ReadXml(FlatFilePath);
            }
            return ds;
        }

        /// <summary>
        /// Save Cacheflow Data into Flat file
        /// </summary>
        /// <param name="ds">Ds to be saved</param>
        internal static void SaveCacheflowData(CacheflowDs ds)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(FlatFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FlatFilePath));
                }
                // Row changes are committed before writing, so change tracking is cleared even if
                // the write then fails.
                ds.AcceptChanges();
                ds.WriteXml(FlatFilePath);
            }
            catch (Exception exc)
            {
                // Errors are shown and swallowed, so callers get no signal that saving failed.
                Util.ShowException(exc);
            }
        }
        #endregion

    }
}
