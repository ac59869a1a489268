using System.Collections.Generic;

namespace GAdapter
{
    /// <summary>
    /// Summary description for FKStruct.
    /// </summary>
    [System.Serializable]
    public class FKStruct
    {
        public FKStruct() { }


        private string name;
        /// <summary>
        /// Name of constraint (FK Name)
        /// </summary>
        public string Name { get { return name; } set { name = value; } }

        private bool updateCascade;
        /// <summary>
        /// is update cascado
        /// </summary>
        public bool UpdateCascate { get { return updateCascade; } set { updateCascade = value; } }

        private bool deleteCascade;
        /// <summary>
        /// is delete cascade
        /// </summary>
        public bool DeleteCascate { get { return deleteCascade; } set { deleteCascade = value; } }

        private string referencedTable;
        /// <summary>
        /// Referenced table
        /// </summary>
        public string ReferencedTable { get { return referencedTable; } set { referencedTable = value; } }

        private Dictionary<string, string> colReferencedReferencing;
        /// <summary>
        /// Column from this table - column from referenced table,
        /// в таком прядке добавления в SQL
        /// CONSTRAINT [n_2_1_PlantillaDocumentoCompra_1] FOREIGN KEY ([id_Tip_Doc_Com]) REFERENCES [dbo].[TipoDocumentoCompra] ([id_tdc])
        /// </summary>
        public Dictionary<string, string> ColReferencedColReferencing { get { return colReferencedReferencing; } set { colReferencedReferencing = value; } }

        private string dropCommand;
        /// <summary>
        ///  Command that drops FK
        /// </summary>
        public string DropCommand { get { return dropCommand; } set { dropCommand = value; } }

        private string createCommand;
        /// <summary>
        /// Command that create FK (CONSTRAINT)
        /// </summary>
        public string CreateCommand { get { return createCommand; } set { createCommand = value; } }

        private bool runDrop;
        /// <summary>
        /// after running true
        /// </summary>
        public bool RunDrop { get { return runDrop; } set { runDrop = value; } }

        private bool runCreate;
        /// <summary>
        /// after running true
        /// </summary>
        public bool RunCreate { get { return runCreate; } set { runCreate = value; } }

    }
}
