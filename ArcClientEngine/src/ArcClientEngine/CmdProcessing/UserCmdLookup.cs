/*
 * Builds a case-insensitive table that maps each accepted abbreviation of a user command's tag to
 * that command's configuration, so typed input resolves with one lookup. The constructor feeds
 * each cached command to AddCommand. AddCommand splits the tag into words and picks the builder
 * for that word count. Each builder expands every word with GetWordForms and stores each
 * space-joined combination. FindCommand lowercases the input and reads the table, where a key
 * keeps the command that claimed it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using ArcInterfaces.Io;

namespace ArcClientEngine.CmdProcessing
{
    public sealed class UserCmdLookup
    {
        private static readonly ILog
            s_Logger = LogManager.GetLogger(typeof(ArcClientEngine.ArcForms.FilterViewer));
        /// <summary>
        /// Maps lowercase key strings to UserCmdCfg values; the Hashtable indexer returns null for
        /// an absent key, and FindCommand passes that null on.
        /// </summary>
        private readonly Hashtable m_CommandLookup;
    	
        public UserCmdLookup()
        {
            m_CommandLookup = new Hashtable();
            try
            {
                foreach(var userCmdCfg in ArcCaches.UserCmdCacheDat.UserCommands)
                {
                    AddCommand(userCmdCfg);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, construction still completes, and commands added
                // before the failure stay in the table.
                s_Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns null when no key matches; input must separate words with a single space, because
        /// keys are joined with one space, and a null msg throws.
        /// </summary>
        public UserCmdCfg FindCommand(string msg)
        {
            return((UserCmdCfg)m_CommandLookup[msg.ToLower()]);
        }

        /// <summary>
        /// Adds every accepted abbreviation of the command's tag (one to four words) as a lookup key.
        /// </summary>
        /// <param name="userCmdCfg">The command whose tag is added.</param>
        public void AddCommand(UserCmdCfg userCmdCfg)
        {
            string[] cmdArray = userCmdCfg.CommandTag.Split(' ');
            // Split always yields at least one element, so no tag is empty here; tags of five or
            // more words fall through the switch and add no keys.
            switch (cmdArray.Length)
            {
                case 1:
                    AddOneWordKeys(userCmdCfg, cmdArray);
                    break;
                case 2:
                    AddTwoWordKeys(userCmdCfg, cmdArray);
                    break;
                case 3:
                    AddThreeWordKeys(userCmdCfg, cmdArray);
                    break;
                case 4:
                    AddFourWordKeys(userCmdCfg, cmdArray);
                    break;
            }
        }

        private void AddOneWordKeys(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> cmdTagList = GetWordForms(cmdArray[0]);

            foreach (string cmd in cmdTagList)
            {
                // A form that an earlier definition already holds stays with it, so two
                // definitions sharing an abbreviation do not stop the build here.
                if (!m_CommandLookup.ContainsKey(cmd))
                    m_CommandLookup.Add( cmd, userCmdCfg );
            }
        }

        private void AddTwoWordKeys(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;

            mainCmdTagList = GetWordForms(cmdArray[0]);
            secCmdTagList = GetWordForms(cmdArray[1]);

            foreach (string cmd in mainCmdTagList)
            {
                foreach (string cmd2 in secCmdTagList)
                {
                    // Keys are every pairing of the two words' forms: "SHow LIst" gives 3 × 3 = 9
                    // keys, such as "sh li" and "show lis"; the first command to claim a key keeps
                    // it.
                    if (!m_CommandLookup.ContainsKey(cmd + " " + cmd2))
                        m_CommandLookup.Add(cmd + " " + cmd2, userCmdCfg);
                }
            }
        }

        private void AddThreeWordKeys(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;
            List<string> thirdCmdTagList = null;

            mainCmdTagList = GetWordForms(cmdArray[0]);
            secCmdTagList = GetWordForms(cmdArray[1]);
            thirdCmdTagList = GetWordForms(cmdArray[2]);

            foreach (string cmd in mainCmdTagList)
            {
                foreach (string cmd2 in secCmdTagList)
                {
                    foreach (string cmd3 in thirdCmdTagList)
                    {
                        if (!m_CommandLookup.ContainsKey(cmd + " " + cmd2 + " " + cmd3))
                            m_CommandLookup.Add(cmd + " " + cmd2 + " " + cmd3, userCmdCfg);
                    }
                }
            }

        }

        private void AddFourWordKeys(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;
            List<string> thirdCmdTagList = null;
            List<string> fourthCmdTagList = null;

            mainCmdTagList = GetWordForms(cmdArray[0]);
            secCmdTagList = GetWordForms(cmdArray[1]);
            thirdCmdTagList = GetWordForms(cmdArray[2]);
            fourthCmdTagList = GetWordForms(cmdArray[3])
;
            foreach (string cmd in mainCmdTagList)
            {
                foreach (string cmd2 in secCmdTagList)
                {
                    foreach (string cmd3 in thirdCmdTagList)
                    {
                        foreach (string cmd4 in fourthCmdTagList)
                        {
                            // The key count is the product of the four form counts, so long words
                            // with early lowercase letters grow the table quickly.
                            if (!m_CommandLookup.ContainsKey(cmd + " " + cmd2 + " " + cmd3 + " " + cmd4))
                                m_CommandLookup.Add(cmd + " " + cmd2 + " " + cmd3
                                    + " " + cmd4, userCmdCfg);
                        }
                    }
                }
            }
        }

        //method to create a list of desired user command string equivalents
        private static List<string> GetWordForms(string tag)
        {
            // Characters before the first lowercase one form the required part, and each longer
            // prefix up to the full word is another form. "SHow" gives sh, sho, show; "show" gives
            // s, sh, sho, show; "LIST" gives only list.
            List<string> tags = new List<string>();
            bool tagFound = false;
            string tagPart = string.Empty;

            foreach (char tagChar in tag.ToCharArray())
            {
                // Digits and symbols are not lowercase, so before the first lowercase letter they
                // count as part of the required prefix.
                if (!tagFound && char.IsLower(tagChar))
                {
                    tagFound = true;
                    // A word that starts in lowercase has no empty form.
                    if (tagPart.Length > 0)
                        tags.Add(tagPart.ToLower());
                }

                tagPart += tagChar;

                if (tagFound)
                {
                    // This also runs for the first lowercase character, so the prefix that
                    // includes it follows straight after the required part.
                    tags.Add(tagPart.ToLower());
                }
            }
                
            // A word with no lowercase letter yields a single form, so it must be typed in full.
            if (!tagFound)
            {
                tags.Add(tag.ToLower());
            }
            return tags;
        }
    }    
}
