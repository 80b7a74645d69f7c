/*
 * Keeps the folder, form name and index of one listed product, along with three name parts that
 * ToString joins into the line a list shows for it.
 */
using System;

namespace Library
{
	/// <summary>One product of an installed illustration system, as FormIntProd lists it and ProdFormLoad opens it.</summary>
	public class IntProdItem
	{
		public string assembly_dir;
		public string assembly_name;
		public string product_index;
		private string name_company;
		private string name_product;
		private string name_record;

		public IntProdItem(string RPath, string FormName, string ServiceGate, string UpdateBuild, string ResourceName, string About, string NameCompany, string NameProduct, string NameRecord, string Index)
		{
			assembly_dir = RPath;
			assembly_name = FormName;
			name_company = NameCompany;
			name_product = NameProduct;
			name_record = NameRecord;
			product_index = Index;
		}

		public override string ToString()
		{
			// Company "X", record "Y" and product "Z" give "X - Y (Z)".
			return name_company + " - " + name_record + " (" + name_product + ")";
		}
	}
}
