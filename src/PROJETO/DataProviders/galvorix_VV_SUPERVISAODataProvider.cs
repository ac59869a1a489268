namespace PROJETO.DataProviders
{
    using System.Collections.Generic;
    using System.Web;
    using PROJETO.Data;
	using PROJETO;

	using COMPONENTS.Data;


    /// <summary>
    /// Represents the data source control used for data selecting and manipulation.
    /// </summary>
    public class galvorix_VV_SUPERVISAODataProvider : GeneralDataProvider
    {
        new public FieldBase this[string ColumnName]
        { get { return base[ColumnName]; } }


        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_VV_SUPERVISAOItem.CreateItemFields(true, new string[0]);
        }


        /// <summary>
        /// Creates a new instance of the galvorix_VV_SUPERVISAODataProvider class with specified configuration.
        /// </summary>
        public galvorix_VV_SUPERVISAODataProvider(IGeneralDataProvider BasePage, string TableName,
            string DataBaseName, string IndexName, string Name) :
            base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        #region Methods
        #region Required methods

        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_VV_SUPERVISAOItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            return null;
        }

        #endregion
        #endregion
    }


}

namespace PROJETO.DataProviders
{
    using System.Collections.Generic;
    using COMPONENTS.Data;

    /// <summary>
    /// A row of the VV_SUPERVISAO view: the login, name and group of a galvorix user.
    /// </summary>
    public class galvorix_VV_SUPERVISAOItem : GeneralDataProviderItem
    {
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            return SelectFields(galvorix_TB_LOGIN_USERItem.CreateItemFields(false, "LOGIN_USER_LOGIN", "LOGIN_USER_NAME", "LOGIN_GROUP_NAME"), AllFields, FieldNames);
        }
    }
}
