/*
 * Adds a DataSet check that is true only when the first table has rows; null gives false.
 */
using System.Data;

namespace InterviewTest
{
    public static class Extension
    {
        public static bool HasData(this DataSet ds)
        {
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return true;
            else return false;
        }
    }
}
