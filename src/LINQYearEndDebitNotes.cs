#pragma warning disable 1591

namespace NorlaNo
{
	/// <summary>
	/// The supplier debit-note tables of LINQYearEndDataContext, kept apart from
	/// LINQYearEnd.designer.cs because their row classes stand in frmSuppDebitNote.cs.
	/// </summary>
	public partial class LINQYearEndDataContext
	{
		
		public System.Data.Linq.Table<SupplierDebitNoteHeader> SupplierDebitNoteHeaders
		{
			get
			{
				return this.GetTable<SupplierDebitNoteHeader>();
			}
		}
		
		public System.Data.Linq.Table<SupplierDebitNoteLine> SupplierDebitNoteLines
		{
			get
			{
				return this.GetTable<SupplierDebitNoteLine>();
			}
		}
	}
}
#pragma warning restore 1591
