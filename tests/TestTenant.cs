using System;
using System.IO;
using Stubs.Office365;

namespace Tests
{
    static class TestTenant
    {
        /// <summary>Copies the seeded tenant into the folder and makes the copy the tenant in use; returns its path.</summary>
        public static string UseCopy(string p_strFolder)
        {
            string strCopy = Path.Combine(p_strFolder, "tenant.json");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Office365", "tenant.json"), strCopy);
            Tenant.Current = Tenant.Load(strCopy);
            return strCopy;
        }
    }
}
