/*
 * What the plug-in's windows share: the forms registered for translation and the debug log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {message}");
        }
    }
}
