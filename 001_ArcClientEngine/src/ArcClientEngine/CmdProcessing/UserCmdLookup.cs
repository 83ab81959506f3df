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
        private readonly Hashtable m_CommandLookup;
    	
        public UserCmdLookup()
        {
            m_CommandLookup = new Hashtable();
            // If a definition throws, the error is logged and the commands after it are not added,
            // so the lookup is left partly filled.
            try
            {
                foreach(var userCmdCfg in ArcCaches.UserCmdCacheDat.UserCommands)
                {
                    ProcessCommand((UserCmdCfg)userCmdCfg);
                }
            }
            catch (Exception ex)
            {
                s_Logger.Error(ex.Message);
            }
        }

        public UserCmdCfg GetCmdTag(string msg)
        {
            // The typed text must be already trimmed, with words separated by single spaces, to
            // match a key. Unknown text returns null, and a null msg throws.
            return((UserCmdCfg)m_CommandLookup[msg.ToLower()]);
        }

        /// <summary>
        /// Method to obtain command from a user command configuration object.
        /// </summary>
        /// <param name="userCmdCfg">The user command configuration object from which the command will be extracted.</param>
        public void ProcessCommand(UserCmdCfg userCmdCfg)
        {
            // Splitting on single spaces means doubled spaces count as extra words. Tags of more
            // than four words match no case and add nothing.
            string[] cmdArray = userCmdCfg.CommandTag.Split(' ');
            switch (cmdArray.Length)
            {
                case 1:
                    ProcessCmdLength1(userCmdCfg, cmdArray);
                    break;
                case 2:
                    ProcessCmdLength2(userCmdCfg, cmdArray);
                    break;
                case 3:
                    ProcessCmdLength3(userCmdCfg, cmdArray);
                    break;
                case 4:
                    ProcessCmdLength4(userCmdCfg, cmdArray);
                    break;
            }
        }

        private void ProcessCmdLength1(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> cmdTagList = StringTagList(cmdArray[0]);

            foreach (string cmd in cmdTagList)
            {
                // A form that an earlier definition already holds stays with it, so two
                // definitions sharing an abbreviation do not stop the build here.
                if (!m_CommandLookup.ContainsKey(cmd))
                    m_CommandLookup.Add( cmd, userCmdCfg );
            }
        }

        private void ProcessCmdLength2(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;

            mainCmdTagList = StringTagList(cmdArray[0]);
            secCmdTagList = StringTagList(cmdArray[1]);

            // Every combination of word forms becomes a key. For "SHow DX" that is 3 × 1 = 3 keys,
            // "sh dx", "sho dx" and "show dx".
            foreach (string cmd in mainCmdTagList)
            {
                foreach (string cmd2 in secCmdTagList)
                {
                    if (!m_CommandLookup.ContainsKey(cmd + " " + cmd2))
                        m_CommandLookup.Add(cmd + " " + cmd2, userCmdCfg);
                }
            }
        }

        private void ProcessCmdLength3(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;
            List<string> thirdCmdTagList = null;

            mainCmdTagList = StringTagList(cmdArray[0]);
            secCmdTagList = StringTagList(cmdArray[1]);
            thirdCmdTagList = StringTagList(cmdArray[2]);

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

        private void ProcessCmdLength4(UserCmdCfg userCmdCfg, string[] cmdArray)
        {
            List<string> mainCmdTagList;
            List<string> secCmdTagList = null;
            List<string> thirdCmdTagList = null;
            List<string> fourthCmdTagList = null;

            mainCmdTagList = StringTagList(cmdArray[0]);
            secCmdTagList = StringTagList(cmdArray[1]);
            thirdCmdTagList = StringTagList(cmdArray[2]);
            fourthCmdTagList = StringTagList(cmdArray[3])
;
            foreach (string cmd in mainCmdTagList)
            {
                foreach (string cmd2 in secCmdTagList)
                {
                    foreach (string cmd3 in thirdCmdTagList)
                    {
                        foreach (string cmd4 in fourthCmdTagList)
                        {
                            if (!m_CommandLookup.ContainsKey(cmd + " " + cmd2 + " " + cmd3 + " " + cmd4))
                                m_CommandLookup.Add(cmd + " " + cmd2 + " " + cmd3
                                    + " " + cmd4, userCmdCfg);
                        }
                    }
                }
            }
        }

        //method to create a list of desired user command string equivalents
        private static List<string> StringTagList(string tag)
        {
            List<string> tags = new List<string>();
            bool tagFound = false;
            string tagPart = string.Empty;

            // Builds every accepted form of one word: the capitals before the first lowercase
            // letter are the shortest form, and each later letter gives one more. For "SHow" the
            // list is "sh", "sho", "show". All keys are lowercased so lookups ignore case.
            foreach (char tagChar in tag.ToCharArray())
            {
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
                    tags.Add(tagPart.ToLower());
                }
            }
                
            // A word with no lowercase letters has exactly one form, the whole word.
            if (!tagFound)
            {
                tags.Add(tag.ToLower());
            }
            return tags;
        }
    }    
}
