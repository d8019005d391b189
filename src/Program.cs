using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Launcher
{
    public class AppConfig
    {
        public string UserType { get; set; }
        public List<string> Exes { get; set; }
        public string ReportFolder { get; set; }
    }
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                //path to config.ini
                string path = AppDomain.CurrentDomain.BaseDirectory + "//config.ini";
                //if the config.ini does not exist create it and write the default values
                if (!File.Exists(path))
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.AppendLine("#UserType can be Local or Domain");
                    sb.AppendLine("UserType=Local");
                    sb.AppendLine("#Exe full path and separated by comma");
                    sb.AppendLine(@"Exes=C:\Windows\System32\notepad.exe,C:\Windows\System32\calculator.exe");
                    sb.AppendLine("#ReportFolder full path ending with its separator");
                    sb.AppendLine(@"ReportFolder=\\10.1.10.3\shared\soft\reports\");
                    File.WriteAllText(path, sb.ToString());
                }
                //read the config.ini
                string[] lines = File.ReadAllLines(path);
                AppConfig config = new AppConfig();
                //iterate through the lines
                foreach (string line in lines)
                {
                    //check if the line does not start with #
                    if (!line.StartsWith("#"))
                    {
                        //split the line by =
                        string[] parts = line.Trim().Split('=');
                        //get the property name
                        PropertyInfo propertyInfo = config.GetType().GetProperty(parts[0]);
                        //set the property value
                        propertyInfo.SetValue(config, propertyInfo.PropertyType == typeof(List<string>) ? new List<string>(parts[1].Split(',')) : Convert.ChangeType(parts[1], propertyInfo.PropertyType), null);
                    }
                }
                //write a report file named after the machine and user name to the shared folder, holding the user type
                File.WriteAllText(config.ReportFolder + Environment.MachineName + "." + Environment.UserName + ".json", config.UserType);
                //start each exe of the list
                foreach (string exe in config.Exes)
                {
                    Process.Start(exe);
                }
            }
            catch (Exception ex)
            {
                //show the error and wait for a key
                Console.WriteLine("Error: " + ex.Message);
                Console.ReadKey();
            }

        }
    }
}
