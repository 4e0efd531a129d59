/*
 * Lets the user choose one XML file and then import or export basic accounting tables. It also
 * maps a table name to a descriptor that the import and export work can use. Picking a file fills
 * txtLoc and turns on both action buttons, and the export button passes its click straight to
 * Export. ToImExTableClass is a single switch that builds a fresh ImportExportTableClass for each
 * call. Each descriptor carries a display title, key columns and two lists of
 * ImportExportRelatedTableClass entries, RelatedTablesIn and RelatedTablesOut, that link the table
 * to other tables by column name. A table name the switch does not list yields null.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using Commons.Accounting;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Commons
{
	public partial class frmImportExportBasicTables : RenvebexForm
	{
		/// <summary>
		/// The designer-generated InitializeComponent creates txtLoc, btnImport and btnExport. The
		/// click handlers below read and set those controls, so this call has to stay first.
		/// </summary>
		public frmImportExportBasicTables()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the chosen file in txtLoc and enables import and export.
		/// </summary>
		private void btnFld_Click(object sender, EventArgs e)
		{
			// A new dialog is built on every click, so filter and selection settings never carry
			// over from an earlier pick.
			OpenFileDialog opf = new OpenFileDialog();
			// With Multiselect off, FileName holds exactly one path, and that path is what gets
			// copied into txtLoc.
			opf.Multiselect = false;
			// A WinForms filter string is a description and a pattern joined by a bar. Here only
			// files matching *.xml are listed.
			opf.Filter = "Import/Export Files(*.XML)|*.xml";
			// Any result other than OK, such as Cancel or closing the dialog, returns at once.
			// txtLoc and both buttons then keep whatever state they had before.
			if (opf.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// By default OpenFileDialog accepts only a file that exists, so txtLoc gets an
			// existing path at the moment of choosing. The file can still be moved or deleted
			// before import or export runs.
			txtLoc.Text = opf.FileName;
			// Both buttons are enabled together, so a chosen file allows either direction. Nothing
			// here decides which one the user should use.
			btnImport.Enabled = true;
			btnExport.Enabled = true;
		}

		/// <summary>
		/// The export button does no work of its own. It hands the same sender and event arguments
		/// to Export.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			Export(sender, e);
		}

		#region inside class
		/// <summary>
		/// Builds a descriptor for one table name by matching it against the __tableName constants
		/// of the Accounting table classes and Vouchers. A C# case label must be a compile-time
		/// constant, so those names are constant strings. Matching is exact and case-sensitive, so
		/// "Accounting_tbl_Banks" in another casing falls through. Every call returns a new object,
		/// so a caller can change the relation lists without touching later results. An unknown
		/// name returns null, and callers must check for that.
		/// </summary>
		private ImportExportTableClass ToImExTableClass(string _table)
		{
			// Stays null when no case matches, and that null is the method's result for
			// unsupported tables.
			ImportExportTableClass _class = null;

			// Each case first sets Title, IsTafsil, PrimaryKey, TitleKey and Table in an object
			// initializer, then appends relation entries. Every case sets IsTafsil to true, and
			// Table is always the incoming name unchanged.
			switch (_table)
			{
				// Group descriptor: TitleKey is an empty string rather than a column name, and the
				// only relation is a single In entry.
				case Accounting_tbl_GroupTafsilis.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "گروه هاي تفصيلي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_GroupTafsilis.Fields.TafsiliGroupID,
						TitleKey = "",
						Table = _table
					};
					// This In entry names the group table itself and pairs its TafsiliGroupID key
					// with the TafsiliGroupID field constant of the Tafsilis class.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_GroupTafsilis.__tableName,
						PrimaryKey = Accounting_tbl_GroupTafsilis.Fields.TafsiliGroupID,
						ForeignKey = Accounting_tbl_Tafsilis.Fields.TafsiliGroupID
					});
					break;
				// Tafsilis descriptor: TafsiliTitle is the title column, and one Out entry links
				// to the group table.
				case Accounting_tbl_Tafsilis.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "تفصيلي ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						TitleKey = Accounting_tbl_Tafsilis.Fields.TafsiliTitle,
						Table = _table
					};
					// _class.PrimaryKey is read only after the initializer has finished, so here
					// it already holds TafsiliID. Every Out entry in this method takes its
					// PrimaryKey from the descriptor in the same way.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_GroupTafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Tafsilis.Fields.TafsiliGroupID,
					});
					break;
				// Subjects descriptor: keyed on SubjectID, with one Out entry toward Tafsilis
				// using SubjectID as the foreign key.
				case Accounting_tbl_Subjects.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "کل حساب ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Subjects.Fields.SubjectID,
						TitleKey = Accounting_tbl_Subjects.Fields.SubjectTitle,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Subjects.Fields.SubjectID,
					});
					break;
				// Projects descriptor: two Out entries are appended, Subjects first and then
				// GroupTafsilis. Both use a ProjectID column from the target table's field class.
				case Accounting_tbl_Projects.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "پروژه ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Projects.Fields.ProjectID,
						TitleKey = Accounting_tbl_Projects.Fields.ProjectTitle,
						Table = _table
					};
					// This foreign key comes from the Subjects field class (Subjects.ProjectID),
					// not from Projects.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Subjects.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Subjects.Fields.ProjectID,
					});
					// The second Out entry uses the ProjectID constant of the GroupTafsilis class.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_GroupTafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_GroupTafsilis.Fields.ProjectID,
					});
					break;
				// PrimaryKey is taken from this table's own SubjectId field, but TitleKey is the
				// SubjectTitle constant of the Subjects class. Which table the title column lives
				// in is decided by the code that uses the descriptor.
				case Accounting_tbl_SubjectCombinations.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "ضرایب اثر بخشي تفصيلي های حساب",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_SubjectCombinations.Fields.SubjectId,
						TitleKey = Accounting_tbl_Subjects.Fields.SubjectTitle,
						Table = _table
					};
					// The single In entry pairs the Subjects key with the same SubjectID constant
					// on both sides.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Subjects.__tableName,
						PrimaryKey = Accounting_tbl_Subjects.Fields.SubjectID,
						ForeignKey = Accounting_tbl_Subjects.Fields.SubjectID
					});
					break;
				// Here the same SubjectCombinationId constant serves as both PrimaryKey and
				// TitleKey, so the id doubles as the title column.
				case Accounting_tbl_LKSubjectCombinations.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "حساب هاي با تفصيلي هاي مشترک",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_LKSubjectCombinations.Fields.SubjectCombinationId,
						TitleKey = Accounting_tbl_LKSubjectCombinations.Fields.SubjectCombinationId,
						Table = _table
					};
					// This In entry has the same shape as the one for SubjectCombinations:
					// Subjects, with SubjectID as both key and foreign key.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Subjects.__tableName,
						PrimaryKey = Accounting_tbl_Subjects.Fields.SubjectID,
						ForeignKey = Accounting_tbl_Subjects.Fields.SubjectID
					});
					break;
				// PrimaryKey and TitleKey reuse the SubjectCombinations SubjectId and Subjects
				// SubjectTitle constants. The Out entries come from two parallel lists instead of
				// repeated Add calls.
				case Accounting_tbl_LkSubjectCombinationTafsilis.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "تفصيلي هاي حساب هاي با تفصيلي هاي مشترک",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_SubjectCombinations.Fields.SubjectId,
						TitleKey = Accounting_tbl_Subjects.Fields.SubjectTitle,
						Table = _table
					};
					// This list holds nine names, and LKSubjectCombinations and Subjects each
					// appear twice. Position i pairs with foreigns[i]. For example, index 0 gives
					// LKSubjectCombinations with GLkRowId, and index 1 gives the same table with
					// SLkRowId.
					List<string> tables = new List<string>()
					{
						Accounting_tbl_LKSubjectCombinations.__tableName,
						Accounting_tbl_LKSubjectCombinations.__tableName,
						Accounting_tbl_Subjects.__tableName,
						Accounting_tbl_Subjects.__tableName,
						Accounting_tbl_Projects.__tableName,
						Accounting_tbl_GroupTafsilis.__tableName,
						Accounting_tbl_Tafsilis.__tableName,
						Accounting_tbl_Currencies.__tableName,
						Accounting_tbl_Accounts.__tableName,
					};
					// This list has to stay the same length as tables and in the same order. The
					// loop is bounded by tables.Count, so a shorter foreigns list would throw
					// ArgumentOutOfRangeException, and extra items would be silently ignored.
					List<string> foreigns = new List<string>()
					{
						Accounting_tbl_LkSubjectCombinationTafsilis.Fields.GLkRowId,
						Accounting_tbl_LkSubjectCombinationTafsilis.Fields.SLkRowId,
						Accounting_tbl_LKSubjectCombinations.Fields.GSubjectId,
						Accounting_tbl_LKSubjectCombinations.Fields.SSubjectId,
						Accounting_tbl_Subjects.Fields.ProjectID,
						Accounting_tbl_Tafsilis.Fields.TafsiliGroupID,
						Accounting_tbl_Tafsilis.Fields.TafsiliID,
						Accounting_tbl_LkSubjectCombinationTafsilis.Fields.CurrencyId,
						Accounting_tbl_LKSubjectCombinations.Fields.SAccountId,
					};
					// Appends nine Out entries in list order, all sharing this descriptor's
					// PrimaryKey. Reordering either list changes which column is paired with which
					// table.
					for (int i = 0; i < tables.Count; i++)
						_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
						{
							Table = tables[i],
							PrimaryKey = _class.PrimaryKey,
							ForeignKey = foreigns[i],
						});
					break;
				// Currency card setting: TitleKey is empty. It gets one In entry toward Accounts
				// and six Out entries.
				case Accounting_tbl_CurrencyCardexSetting.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اربطه تنظيمات کارت چک ها با کارت هاي بانکي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_CurrencyCardexSetting.Fields.RowId,
						TitleKey = "",
						Table = _table
					};
					// The In entry pairs the AccountId key of the Accounts class with the
					// AccountId column of this table.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Accounts.__tableName,
						PrimaryKey = Accounting_tbl_Accounts.Fields.AccountId,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.AccountId
					});
					// This Out entry and the next share the UseCheckCardexFor foreign key and
					// differ only in the target table, VoucherItems and then Subjects.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_VoucherItems.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.UseCheckCardexFor
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Subjects.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.UseCheckCardexFor
					});
					// This is the first of four Out entries toward Tafsilis. They differ only by
					// the column used, TafsiliID1 through TafsiliID4, so each numbered column gets
					// its own entry.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.TafsiliID1
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.TafsiliID2
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.TafsiliID3
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.TafsiliID4
					});
					break;
				// Bank card setting: RowId is both PrimaryKey and TitleKey. It gets two In entries
				// and three Out entries.
				case Accounting_tbl_BankCardexSetting.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اربطه تنظيمات کارت های حساب بانکي با کارت هاي بانکي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_BankCardexSetting.Fields.RowId,
						TitleKey = Accounting_tbl_BankCardexSetting.Fields.RowId,
						Table = _table
					};
					// Unlike most In entries, both In entries here take _class.PrimaryKey (RowId)
					// as their key instead of a column from the named table.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.BankId,
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_SubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.SLKRowId,
					});
					// The first two Out entries both target VoucherItems, one through
					// UseCheckCardexFor and one through CardexBankPlaceTafsiliId.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_VoucherItems.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.UseCheckCardexFor,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_VoucherItems.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.CardexBankPlaceTafsiliId,
					});
					// Vouchers is referenced through its own class, not one with the
					// Accounting_tbl_ prefix. Its VoucherId constant is the foreign key here.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Vouchers.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Vouchers.Fields.VoucherId,
					});
					break;
				// Banks: BankName is the title column. One Out entry to BankBranches uses BankId
				// as the foreign key.
				case Accounting_tbl_Banks.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "بانک ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Banks.Fields.BankId,
						TitleKey = Accounting_tbl_Banks.Fields.BankName,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankBranches.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Banks.Fields.BankId,
					});
					break;
				// Bank branches: one Out entry to Tafsilis, with BankBranchId as the foreign key.
				case Accounting_tbl_BankBranches.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "شعب بانکي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_BankBranches.Fields.BankBranchId,
						TitleKey = Accounting_tbl_BankBranches.Fields.BankBranchName,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Tafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankBranches.Fields.BankBranchId,
					});
					break;
				// Bank account types: the Out entry takes its foreign key from the AccountTypeId
				// column of the BankBranches class.
				case Accounting_tbl_BankTypes.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "نوع حساب های بانکي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_BankTypes.Fields.BankTypeId,
						TitleKey = Accounting_tbl_BankTypes.Fields.BankTypeName,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankBranches.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankBranches.Fields.AccountTypeId,
					});
					break;
				// Side information for persons: PrimaryKey is this table's TafsiliID, and TitleKey
				// is the TafsiliID constant of the Tafsilis class.
				case Accounting_tbl_PersonsSideInfo.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اطلاعات جانبي اشخاص",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PersonsSideInfo.Fields.TafsiliID,
						TitleKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						Table = _table
					};
					// The In entry names BankBranches as its table while pairing the Tafsilis
					// TafsiliID key with this table's TafsiliID.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankBranches.__tableName,
						PrimaryKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						ForeignKey = Accounting_tbl_PersonsSideInfo.Fields.TafsiliID
					});
					// The single Out entry links to PersonBankAccounts through this table's
					// TafsiliID.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PersonBankAccounts.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PersonsSideInfo.Fields.TafsiliID,
					});
					break;
				// PrimaryKey uses the TafsiliID constant of the PersonsSideInfo class, while the
				// Out entry uses this table's own PersonBankAccountId as its foreign key.
				case Accounting_tbl_PersonBankAccounts.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "حساب هاي بانکي اشخاص",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PersonsSideInfo.Fields.TafsiliID,
						TitleKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankBranches.__tableName,
						PrimaryKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						ForeignKey = Accounting_tbl_PersonBankAccounts.Fields.TafsiliID
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeBooks.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PersonBankAccounts.Fields.PersonBankAccountId,
					});
					break;
				// Accounts: two In entries and four Out entries. All four Out entries use
				// AccountId as the foreign key, each toward a different table.
				case Accounting_tbl_Accounts.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "حساب های بانکي",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Accounts.Fields.AccountId,
						TitleKey = Accounting_tbl_Accounts.Fields.AccountTitle,
						Table = _table
					};
					// The first In entry pairs the Tafsilis TafsiliID key with this table's
					// BankBranchId. The second pairs BankTypeId on both sides.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankBranches.__tableName,
						PrimaryKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						ForeignKey = Accounting_tbl_Accounts.Fields.BankBranchId
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankTypes.__tableName,
						PrimaryKey = Accounting_tbl_BankTypes.Fields.BankTypeId,
						ForeignKey = Accounting_tbl_Accounts.Fields.BankTypeId
					});
					// The Out entries go, in order, to CurrencyCardexSetting, BankCardexSetting,
					// LKSubjectCombinations and SubjectCombinations.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_CurrencyCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Accounts.Fields.AccountId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Accounts.Fields.AccountId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LKSubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Accounts.Fields.AccountId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_SubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Accounts.Fields.AccountId,
					});
					break;
				// Cheque books: TitleKey is the AccountId constant of Accounts, so a column name
				// from another class serves as the title. It has two In entries and no Out
				// entries.
				case Accounting_tbl_ChequeBooks.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "دسته چک ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_ChequeBooks.Fields.ChequeBookId,
						TitleKey = Accounting_tbl_Accounts.Fields.AccountId,
						Table = _table
					};
					// This In entry pairs the PersonsSideInfo TafsiliID key with this table's
					// PersonBankAccountId.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PersonBankAccounts.__tableName,
						PrimaryKey = Accounting_tbl_PersonsSideInfo.Fields.TafsiliID,
						ForeignKey = Accounting_tbl_ChequeBooks.Fields.PersonBankAccountId
					});
					// Here both the key (Tafsilis TafsiliID) and the foreign key (Accounts
					// AccountId) come from classes other than ChequeBooks.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Accounts.__tableName,
						PrimaryKey = Accounting_tbl_Tafsilis.Fields.TafsiliID,
						ForeignKey = Accounting_tbl_Accounts.Fields.AccountId
					});
					break;
				// Cheque details: keyed on DocumentId, with SerialNo as the title. It has one In
				// entry toward VoucherItems and five Out entries back to this same table.
				case Accounting_tbl_ChequeDetails.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اطلاعات چک",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_ChequeDetails.Fields.DocumentId,
						TitleKey = Accounting_tbl_ChequeDetails.Fields.SerialNo,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_VoucherItems.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_VoucherItems.Fields.DocumentId,
					});
					// These five Out entries all target ChequeDetails itself. Each uses a
					// different reference column: FirstReferenceDocumentId, ReferenceDocumentId2,
					// LastReferenceDocumentId, LastReferenceDocumentId2 and ReferenceDocumentId.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_ChequeDetails.Fields.FirstReferenceDocumentId
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_ChequeDetails.Fields.ReferenceDocumentId2
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_ChequeDetails.Fields.LastReferenceDocumentId
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_ChequeDetails.Fields.LastReferenceDocumentId2
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_ChequeDetails.Fields.ReferenceDocumentId
					});
					break;
				// Voucher lines: keyed on DocumentId, with Description as the title. It has four
				// In entries and one Out entry toward Vouchers.
				case Accounting_tbl_VoucherItems.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "سطور اسناد حسابداري",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_VoucherItems.Fields.DocumentId,
						TitleKey = Accounting_tbl_VoucherItems.Fields.Description,
						Table = _table
					};
					// All four In entries reuse _class.PrimaryKey (DocumentId) as their key. They
					// differ by table and by foreign column.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_ChequeDetails.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_VoucherItems.Fields.DocumentId,
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_CurrencyCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_CurrencyCardexSetting.Fields.UseCheckCardexFor,
					});
					// BankCardexSetting appears twice in the In list, once through
					// UseCheckCardexFor and once through CardexBankPlaceTafsiliId.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.UseCheckCardexFor,
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_BankCardexSetting.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_BankCardexSetting.Fields.CardexBankPlaceTafsiliId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Vouchers.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Vouchers.Fields.VoucherId,
					});
					break;
				// Voucher lines without automatic generation: only In entries, toward Subjects
				// through SMainSubjectId and toward Projects through GMainProjectId.
				case Accounting_tbl_VoucherItemsWithoutAutoGen.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "سطوري اسناد بدون صدور خودکار",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_VoucherItemsWithoutAutoGen.Fields.DocumentId,
						TitleKey = Accounting_tbl_VoucherItemsWithoutAutoGen.Fields.Description,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Subjects.__tableName,
						PrimaryKey = Accounting_tbl_Subjects.Fields.SubjectID,
						ForeignKey = Accounting_tbl_VoucherItemsWithoutAutoGen.Fields.SMainSubjectId,
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_Projects.__tableName,
						PrimaryKey = Accounting_tbl_Projects.Fields.ProjectID,
						ForeignKey = Accounting_tbl_VoucherItemsWithoutAutoGen.Fields.GMainProjectId,
					});
					break;
				// Purchase requests: two Out entries, to PurchaseRequestPaper and
				// PurchaseRequestsDoc, both using PurchaseRequestId.
				case Accounting_tbl_PurchaseRequests.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "درخواست خرید",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
						TitleKey = Accounting_tbl_PurchaseRequests.Fields.RequestSubject,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestPaper.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
					});
					// The target class here is PurchaseRequestsDoc, which is a different
					// identifier from the PurchaseRequestDocs class handled further down.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestsDoc.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
					});
					break;
				// Purchase demanders: FullName is the title column. The Out entry's foreign key
				// comes from the PurchaseRequests field class.
				case Accounting_tbl_PurchaseDemanders.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "درخواست کننده خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseDemanders.Fields.PurchaseDemanderId,
						TitleKey = Accounting_tbl_PurchaseDemanders.Fields.FullName,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequests.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseDemanderId,
					});
					break;
				// Product categories: linked to PurchaseRequestPaper through that table's
				// ProductTypeId column.
				case Accounting_tbl_PurchaseProductCategories.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "گروه هاي کالا و خدمت در درخواست هاي خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseProductCategories.Fields.ProductCategoryId,
						TitleKey = Accounting_tbl_PurchaseProductCategories.Fields.ProductTypeTitle,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestPaper.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequestPaper.Fields.ProductTypeId,
					});
					break;
				// Unit categories: linked to PurchaseRequestPaper through that table's
				// UnitCategoryId column.
				case Accounting_tbl_UnitCategories.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "گروه هاي واحد شمارش در خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_UnitCategories.Fields.UnitCategoryId,
						TitleKey = Accounting_tbl_UnitCategories.Fields.CategoryTitle,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestPaper.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequestPaper.Fields.UnitCategoryId,
					});
					break;
				// Purchase request documents: TitleKey is empty. One In entry toward
				// PurchaseRequests and one Out entry toward PurchaseOrders both use this table's
				// PurchaseRequestId.
				case Accounting_tbl_PurchaseRequestDocs.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اسناد مربوط به درخواست خرید",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseRequestDocs.Fields.DocId,
						TitleKey = "",
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequests.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
						ForeignKey = Accounting_tbl_PurchaseRequestDocs.Fields.PurchaseRequestId
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrders.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseRequestDocs.Fields.PurchaseRequestId,
					});
					break;
				// Purchase participators: one In entry toward PurchaseRequests. The Out entry uses
				// AwardeeParticipatorId, whose constant comes from this participators class.
				case Accounting_tbl_PurchaseParticipators.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "شرکت کنندگان در مناقصه خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseParticipators.Fields.PurchaseParticipatorId,
						TitleKey = Accounting_tbl_PurchaseParticipators.Fields.FullName,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequests.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
						ForeignKey = Accounting_tbl_PurchaseParticipators.Fields.PurchaseRequestId
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrders.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseParticipators.Fields.AwardeeParticipatorId,
					});
					break;
				// Purchase orders: RequestSubject is the title column. It has three In entries and
				// two Out entries.
				case Accounting_tbl_PurchaseOrders.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "انعقاد قرارداد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
						TitleKey = Accounting_tbl_PurchaseOrders.Fields.RequestSubject,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequests.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseRequestId
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseParticipators.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseParticipators.Fields.PurchaseParticipatorId,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.AwardeeParticipatorId
					});
					// This In entry links an order to a voucher line by pairing the VoucherItems
					// DocumentId key with this table's VoucherItemDocId.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_VoucherItems.__tableName,
						PrimaryKey = Accounting_tbl_VoucherItems.Fields.DocumentId,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.VoucherItemDocId
					});
					// Both Out entries, to PurchaseOrderPaper and PurchaseOrderDoc, use this
					// table's PurchaseOrderId as the foreign key.
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrderPaper.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrderDoc.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
					});
					break;
				// Order items: PurchaseOrderId is the PrimaryKey and ProductServiceId is the
				// title. The one In entry points back to PurchaseOrders.
				case Accounting_tbl_PurchaseOrderPaper.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "کالا و خدمت در انعقاد قرارداد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseOrderPaper.Fields.PurchaseOrderId,
						TitleKey = Accounting_tbl_PurchaseOrderPaper.Fields.ProductServiceId,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrders.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
						ForeignKey = Accounting_tbl_PurchaseOrderPaper.Fields.PurchaseOrderId
					});
					break;
				// Order documents: TitleKey is empty, with one In entry to PurchaseOrders on
				// PurchaseOrderId.
				case Accounting_tbl_PurchaseOrderDoc.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اسناد مربوط به عقد قرارداد خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseOrderDoc.Fields.DocId,
						TitleKey = "",
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrders.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
						ForeignKey = Accounting_tbl_PurchaseOrderDoc.Fields.PurchaseOrderId
					});
					break;
				// Acceptance certificates: TitleKey is the PurchaseOrderId constant of the
				// PurchaseOrderDoc class.
				case Accounting_tbl_PurchaseOrderAcceptanceCertificates.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "تحويل قرارداد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseOrderAcceptanceCertificates.Fields.AcceptanceCertificateId,
						TitleKey = Accounting_tbl_PurchaseOrderDoc.Fields.PurchaseOrderId,
						Table = _table
					};
					// In this entry the key and the foreign key are both the PurchaseOrders
					// PurchaseOrderId constant.
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseOrders.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId,
						ForeignKey = Accounting_tbl_PurchaseOrders.Fields.PurchaseOrderId
					});
					break;
				// Mandatory information: only the descriptor fields are set, and no relation
				// entries are added.
				case Accounting_tbl_PurchaseMandatoryInformation.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "موارد لازم الاجرا در مفاد قرارداد خريد",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseMandatoryInformation.Fields.MandatoryId,
						TitleKey = Accounting_tbl_PurchaseMandatoryInformation.Fields.Title,
						Table = _table
					};
					break;
				// Order penalties: TitleKey is empty and no relation entries are added.
				case Accounting_tbl_PurchaseOrderPenalty.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "جرايم قرارداد خدمات و کار",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseOrderPenalty.Fields.PenaltyId,
						TitleKey = "",
						Table = _table
					};
					break;
				// Installments: PrimaryKey and TitleKey are taken from the
				// PurchaseMandatoryInformation field constants, and no relation entries are added.
				case Accounting_tbl_Installments.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "اقساط فاکتور فروش",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseMandatoryInformation.Fields.MandatoryId,
						TitleKey = Accounting_tbl_PurchaseMandatoryInformation.Fields.Title,
						Table = _table
					};
					break;
				// Currencies: seven Out entries, all using CurrencyId as the foreign key. Two go
				// to LKSubjectCombinations, two to SubjectCombinations and three to
				// LkSubjectCombinationTafsilis, and the entries for each table are identical.
				case Accounting_tbl_Currencies.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "واحد پول ها",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_Currencies.Fields.CurrencyId,
						TitleKey = Accounting_tbl_Currencies.Fields.CurrencyName,
						Table = _table
					};
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LKSubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LKSubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_SubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_SubjectCombinations.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LkSubjectCombinationTafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LkSubjectCombinationTafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					_class.RelatedTablesOut.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_LkSubjectCombinationTafsilis.__tableName,
						PrimaryKey = _class.PrimaryKey,
						ForeignKey = Accounting_tbl_Currencies.Fields.CurrencyId,
					});
					break;
				// Request items: PrimaryKey and TitleKey are the PurchaseParticipators
				// PurchaseParticipatorId and FullName constants. The one In entry links to
				// PurchaseRequests.
				case Accounting_tbl_PurchaseRequestPaper.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "کالا و خدمت در دخواست",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseParticipators.Fields.PurchaseParticipatorId,
						TitleKey = Accounting_tbl_PurchaseParticipators.Fields.FullName,
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequests.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequests.Fields.PurchaseRequestId,
						ForeignKey = Accounting_tbl_PurchaseRequestPaper.Fields.PurchaseRequestId
					});
					break;
				// Participator offer items: TitleKey is empty. It has two In entries, to
				// PurchaseRequestPaper and to PurchaseParticipators, each paired with the matching
				// column of this table.
				case Accounting_tbl_PurchaseParticipatorPapers.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "کالا و خدمت در پيشنهاد قيمت و کيفيت",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseParticipatorPapers.Fields.SupplyPaperId,
						TitleKey = "",
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestPaper.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequestPaper.Fields.PurchaseRequestPaperId,
						ForeignKey = Accounting_tbl_PurchaseParticipatorPapers.Fields.PurchaseRequestPaperId,
					});
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseParticipators.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseParticipators.Fields.PurchaseParticipatorId,
						ForeignKey = Accounting_tbl_PurchaseParticipatorPapers.Fields.PurchaseParticipatorId,
					});
					break;
				// Recipient details: TitleKey is empty, and the single In entry links to
				// PurchaseRequestPaper through PurchaseRequestPaperId.
				case Accounting_tbl_PurchaseRequestRecipientDetails.__tableName:
					_class = new ImportExportTableClass()
					{
						Title = "جزئیات تخصیص کالا های درخواست خرید",
						IsTafsil = true,
						PrimaryKey = Accounting_tbl_PurchaseRequestRecipientDetails.Fields.RecipientDetailId,
						TitleKey = "",
						Table = _table
					};
					_class.RelatedTablesIn.Add(new ImportExportRelatedTableClass()
					{
						Table = Accounting_tbl_PurchaseRequestPaper.__tableName,
						PrimaryKey = Accounting_tbl_PurchaseRequestPaper.Fields.PurchaseRequestPaperId,
						ForeignKey = Accounting_tbl_PurchaseRequestRecipientDetails.Fields.PurchaseRequestPaperId,
					});
					break;
			}
			// Returns the descriptor built by the matching case, or null when no case matched.
			return _class;

		}
		#endregion

	}
}
