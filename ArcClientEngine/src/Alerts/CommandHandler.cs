using System;
using System.Data;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcObjs;
using ArcClientEngine.CmdProcessing;
using ArcInterfaces.Io;
using ArcShared.ArcUtils;

namespace Alerts
{
    /// <summary>
    /// Runs the lines a logged-in telnet session types. The longest run of leading words (up to
    /// four) that UserCmdLookup knows names the command, the rest is its argument, and the
    /// command's ClassName picks what runs. An unknown command gets an answer line; every command
    /// but Bye ends with the prompt.
    /// </summary>
    internal sealed class CommandHandler
    {
        /// <summary>How many of the newest rows a Show command sends.</summary>
        private const int ShowCount = 10;

        private static readonly char[] Blanks = { ' ', '\t', '\r', '\n' };

        private UserCmdLookup lookup;

        internal CommandHandler(ArcClientObjMgr objMgr)
        {
            ObjMgr = objMgr;
        }

        internal ArcClientObjMgr ObjMgr { get; }

        internal void HandleCommand(string input, SessionHandler session)
        {
            string[] words = input.Split(Blanks, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
            {
                // Built on first use, after the command table has been read.
                if (lookup == null)
                {
                    lookup = new UserCmdLookup();
                }
                UserCmdCfg command = null;
                int count = Math.Min(words.Length, 4);
                for (; count > 0 && command == null; count--)
                {
                    command = lookup.FindCommand(string.Join(" ", words, 0, count));
                }
                // The loop steps past the matching count once more, so the argument starts at count + 1.
                string argument = command == null ? string.Empty : string.Join(" ", words, count + 1, words.Length - count - 1);
                if (command != null && command.ClassName == "Bye")
                {
                    session.Logout(string.Join(" ", words));
                    return;
                }
                Run(command == null ? null : command.ClassName, argument, string.Join(" ", words), session);
            }
            session.SendPrompt();
        }

        private void Run(string className, string argument, string text, SessionHandler session)
        {
            switch (className)
            {
                case "Help":
                    foreach (UserCmdCfg command in UserCmdCacheDat.UserCommands)
                    {
                        session.SendLine(command.CommandTag);
                    }
                    break;
                case "ShowDx":
                    Show(ObjMgr.Caches.Dx.GetDataRows(session.DxFilter), session);
                    break;
                case "ShowAnn":
                    Show(ObjMgr.Caches.Ann.GetDataRows(session.AnnFilter), session);
                    break;
                case "ShowWx":
                    Show(ObjMgr.Caches.Wx.GetDataRows(session.WxFilter), session);
                    break;
                case "SetDxFilter":
                    if (CheckFilter(ObjMgr.Caches.Dx, argument, session))
                        session.DxFilter = WxFilters.BuildSqlFilter(argument, SqlFilterType.Dx, 391, 'Ǝ');
                    break;
                case "SetAnnFilter":
                    if (CheckFilter(ObjMgr.Caches.Ann, argument, session))
                        session.AnnFilter = WxFilters.BuildSqlFilter(argument, SqlFilterType.General, 202, 'Ã');
                    break;
                case "SetWxFilter":
                    if (CheckFilter(ObjMgr.Caches.Wx, argument, session))
                        session.WxFilter = WxFilters.BuildSqlFilter(argument, SqlFilterType.General, 202, 'Ã');
                    break;
                default:
                    session.SendLine("Unknown command: " + text);
                    break;
            }
        }

        /// <summary>
        /// Sends the newest rows, oldest first, one line each: the row's values joined by '^'.
        /// </summary>
        private static void Show(DataRow[] rows, SessionHandler session)
        {
            for (int i = Math.Max(0, rows.Length - ShowCount); i < rows.Length; i++)
            {
                session.SendLine(string.Join("^", rows[i].ItemArray));
            }
        }

        /// <summary>
        /// Answers whether the cache can apply the filter; an empty filter passes every row.
        /// </summary>
        private static bool CheckFilter(SpotCache cache, string filter, SessionHandler session)
        {
            bool valid = cache.IsValidFilter(filter);
            session.SendLine((valid ? "Filter set: " : "Invalid filter: ") + filter);
            return valid;
        }
    }
}
