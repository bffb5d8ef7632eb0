using System;
using PelneFen;

namespace PelneFenExample
{
    /// <summary>
    /// Looks strings up through ClassResourceManager in the example's own string resource.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            ClassResourceManager objManager = new ClassResourceManager("PelneFenExample.Strings", typeof(Program).Assembly);
            Console.WriteLine("Save(All) in en-US: \"" + objManager.GetString("Save(All)", "en-US") + "\"");
            Console.WriteLine("SaveAll in an unknown language: \"" + objManager.GetString("SaveAll", "no-such-language-!") + "\"");
        }
    }
}
