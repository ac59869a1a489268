using System;
using System.Data;
using System.Data.SqlClient;
using gDataAccess;

namespace GAdapter
{
    [System.Serializable]
    public class CommandStruct
    {
        public CommandStruct() { }

        private string tableName;
        public string TableName { get { return tableName; } set { tableName = value; } }

        private string referencedTableAndColumn;
        /// <summary>
        /// Ex: 'TableName.Column_PK'
        /// </summary>
        public string ReferencedTableAndColumn { get { return referencedTableAndColumn; } set { referencedTableAndColumn = value; } }

        private string columnName;
        /// <summary>
        /// Name of column in TableName (table that holds the reference)
        /// </summary>
        public string ColumnName { get { return columnName; } set { columnName = value; } }

        private string commandName;
        /// <summary>
        /// Name of command including table and column;
        /// For constraint - constraint name
        /// </summary>
        public string CommandName { get { return commandName; } set { commandName = value; } }

        private string commandCreate;
        /// <summary>
        /// Command to create Constraint
        /// </summary>
        public string CommandCreate { get { return commandCreate; } set { commandCreate = value; } }

        private string commandDrop;
        /// <summary>
        /// Command to drop Constraint
        /// </summary>
        public string CommandDrop { get { return commandDrop; } set { commandDrop = value; } }

        private string type; // FK, CHECK, UQ
        /// <summary>
        /// Type of statement CHECK, FK, UQ, ..
        /// </summary>
        public string Type { get { return type; } set { type = value; } }


        private bool execDrop;
        /// <summary>
        /// true - command executed
        /// </summary>
        public bool ExecDrop { get { return execDrop; } set { execDrop = value; } }

        private bool execCreate;
        /// <summary>
        /// true - command executed
        /// </summary>
        public bool ExecCreate { get { return execCreate; } set { execCreate = value; } }
    }

}
