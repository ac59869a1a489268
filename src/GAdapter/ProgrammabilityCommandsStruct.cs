using System;

namespace GAdapter
{
    /// <summary>
    /// Summary description for ProgrammabilityCommandsStruct.
    /// </summary>
    public class ProgrammabilityCommandsStruct
    {

        private string command;
        /// <summary>
        /// Command that must be executed to make programmability refresh
        /// </summary>
        public string Command { get { return command; } set { command = value; } }

        private CommandType type;

        /// <summary>
        /// type of command - view, function, stored procedure 
        /// </summary>
        public CommandType Type { get { return type; } set { type = value; } }
    }
}
