using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ArcInterfaces.Io;
using log4net;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The telnet command table, read once from DATA/UserCmds.dat beside the program: one
    /// "CommandTag,ClassName" a line, blank lines and lines starting with '#' skipped.
    /// </summary>
    public static class UserCmdCacheDat
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(UserCmdCacheDat));

        static UserCmdCacheDat()
        {
            UserCommands = new List<UserCmdCfg>();
            // A failure is logged and leaves the commands read before it.
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DATA", "UserCmds.dat");
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    string[] parts = line.Split(',');
                    UserCommands.Add(new UserCmdCfg { CommandTag = parts[0].Trim(), ClassName = parts[1].Trim() });
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        public static List<UserCmdCfg> UserCommands { get; private set; }
    }
}
