using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	/// <summary>
	/// A page over one table: its text boxes carry the ids of the item's fields.
	/// </summary>
	public abstract class GeneralDataPage : Page, IGeneralDataProvider
	{
		public GeneralDataProvider DataProvider { get; set; }
		public string TableName { get; protected set; }
		public string DatabaseName { get; protected set; }

		public FormStateEnum PageState
		{
			get { return ViewState["PageState"] == null ? FormStateEnum.Insert : (FormStateEnum)ViewState["PageState"]; }
			set { ViewState["PageState"] = value; }
		}

		public GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			return FillItem(DataProvider.PageProvider.GetDataProviderItem(DataProvider));
		}

		/// <summary>
		/// Sets each field of the item that has a text box on the page from its text.
		/// </summary>
		public GeneralDataProviderItem FillItem(GeneralDataProviderItem Item)
		{
			foreach (FieldBase Field in Item.Fields.Values)
			{
				TextBox Box = FindControl(Field.Name) as TextBox;
				if (Box != null) Field.SetValue(Box.Text);
			}
			return Item;
		}

		public void ShowItem(GeneralDataProviderItem Item)
		{
			foreach (FieldBase Field in Item.Fields.Values)
			{
				TextBox Box = FindControl(Field.Name) as TextBox;
				if (Box != null) Box.Text = Field.GetFormattedValue();
			}
		}

		public static Dictionary<string, object> GetAliasVariables(GeneralDataProviderItem Item)
		{
			Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
			foreach (FieldBase Field in Item.Fields.Values)
				AliasVariables[Field.Name + "Field"] = Field.Value;
			return AliasVariables;
		}

		/// <summary>
		/// Validates the item through the page provider, then inserts it and places the page on it, or
		/// updates it when the page edits a record. Returns the errors, or "" when it is saved.
		/// </summary>
		public string SaveItem(GeneralProvider PageProvider, GeneralDataProviderItem Item)
		{
			PageProvider.AliasVariables = GetAliasVariables(Item);
			if (!PageProvider.Validate(Item)) return string.Join(" ", new List<string>(Item.Errors.Values).ToArray());
			try
			{
				if (PageState == FormStateEnum.Insert)
				{
					DataProvider.InsertItem(Item);
					PageProvider.GetTableIdentity();
					PageState = FormStateEnum.Edit;
				}
				else
					DataProvider.UpdateItem(Item);
			}
			catch (Exception Error)
			{
				return Error.Message;
			}
			ShowItem(DataProvider.Item);
			return "";
		}
	}
}
