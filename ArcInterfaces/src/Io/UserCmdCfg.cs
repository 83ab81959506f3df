namespace ArcInterfaces.Io
{
    /// <summary>
    /// One telnet command: CommandTag is its words, capitals marking the shortest accepted
    /// abbreviation ("SHow DX"); ClassName names the class that runs it.
    /// </summary>
    public class UserCmdCfg
    {
        public string CommandTag { get; set; }

        public string ClassName { get; set; }
    }
}
