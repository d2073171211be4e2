/*
 * Prints one localized text per label for each language named on the command line, grouped under
 * that language's name. It finds each text by reflection, as a static non-public property on the
 * Resources class.
 */
using System;
using System.Reflection;

namespace Example
{
    class Program
    {
        static readonly string[] Labels = { "TextTitle", "FontFamily", "FontSize", "FontColor", "BgColor", "Bold", "Italic", "Underline", "Preview", "Save" };

        // Prints the OSD labels of each language named on the command line, e.g. German Japanese.
        static void Main(string[] args)
        {
            // UTF-8 without a byte-order mark lets non-Latin text print correctly and adds no
            // extra bytes before the first line.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            foreach (string language in args)
            {
                Console.WriteLine(language + ":");
                foreach (string label in Labels)
                {
                    // The property name joins label and language, e.g. Bold and Japanese give
                    // Str_Bold_Japanese.
                    PropertyInfo property = typeof(OSDTool.Properties.Resources).GetProperty("Str_" + label + "_" + language, BindingFlags.Static | BindingFlags.NonPublic);
                    Console.WriteLine("  " + label + ": " + property.GetValue(null));
                }
            }
        }
    }
}
