/*
 * Fills list controls for forms. Combo controls get ComboItem entries built either from fixed enum
 * values or from rows loaded through a DBAccess passed in by the caller. SearchBox controls get a
 * SearchSettingClass that names the table, fields, order and filter, and then FillFromDb is called
 * on it. Most Combo fillers work in the same order: Clear, an optional blank item with Id 0, an
 * optional all item with Id -1, the data rows, and SelectedId last, once the list is complete.
 * Some SearchBox fillers also attach add, edit and delete handlers when the current user has menu
 * access. Those handlers open a modal form or run a delete, then reload the list.
 */
using System;
using System.Data;

using System.Collections.Generic;
using System.Windows.Forms;


namespace Commons
{
	/// <summary>
	/// Declares no fields. State comes from the controls and DBAccess passed in and from static
	/// members of CommonsCF. When a filler attaches one of the private handlers below to a
	/// SearchBox event, that delegate keeps a reference to this ListFiller instance for as long as
	/// the subscription lasts.
	/// </summary>
	public class ListFiller
	{
		#region " constructor "

		public ListFiller()
		{
		}

		#endregion

		#region " Ostan "

		/// <summary>
		/// The search has two columns, Id and Title, over the Ostan table, sorted by Title. Unlike
		/// the city setting, it has no SearchSql, so the query is built from table and fields
		/// alone.
		/// </summary>
		public SearchSettingClass GetOstanSearchSetting()
		{
			SearchSettingClass f = new SearchSettingClass();
			f.BaseCondition = "";

			f.Fields.Add(new SearchFieldClass("Ostan", "Id", "Id", "کد", true, true, true, false));
			f.Fields.Add(new SearchFieldClass("Ostan", "Title", "Title", "استان", true, true, false, true));
			f.table = "Ostan";
			f.OrderBy = "Title";
			f.PK = "Id";
			return f;
		}

		/// <summary>
		/// Configures a read-only province picker. The settings are built, the list is loaded, and
		/// the selection is applied. ClearEditEvents runs and no handler is attached afterwards, so
		/// the add, edit and delete buttons are hidden to match.
		/// </summary>
		public void FillOstanCombo(DBAccess db, SearchBox cmb, long SelectedId)
		{
			string Tag = "Ostan";
			SearchSettingClass setting = GetOstanSearchSetting();
			cmb.ShowFavorite = false;
			cmb.FavoriteItemType = "Ostan";
			cmb.FillFromDb(db, setting);
			cmb.SelectedId = SelectedId;
			cmb.ClearEditEvents();
			cmb.ShowAddButton = false;
			cmb.ShowEditButton = false;
			cmb.ShowDeleteButton = false;
		}

		#endregion

		#region " City "

		/// <summary>
		/// The Ostan filter is added only when OstanId is positive. For OstanId 7 the condition is
		/// " (Ostan.Id=7) ", so the list keeps the cities of that province. With 0 or a negative
		/// value, BaseCondition keeps its default and every joined city is listed.
		/// </summary>
		public SearchSettingClass GetCitiesSearchSetting(long OstanId)
		{
			SearchSettingClass f = new SearchSettingClass();
			if(OstanId>0)
				f.BaseCondition = " ("  + "Ostan" + "." + "Id" + "=" + OstanId.ToString() + ") ";

			f.Fields.Add(new SearchFieldClass("City", "Id", "Id", "کد", true, true, true, false));
			f.Fields.Add(new SearchFieldClass("City", "Title", "Title", "شهر", true, true, false, true));
			// The third field reads column OstanTitle. That alias exists only because SearchSql
			// below renames Ostan.Title, so the field and the alias in the query must change
			// together.
			f.Fields.Add(new SearchFieldClass("Ostan", "Title", "OstanTitle", "استان", true, true, true, true));

			// The INNER JOIN puts the Ostan table in scope, which lets the BaseCondition above
			// refer to Ostan.Id. It also means a city whose OstanId matches no Ostan row is left
			// out of the list.
			f.SearchSql = " SELECT City.Id ,City.Title , Ostan.Title AS OstanTitle FROM City INNER JOIN Ostan ON City.OstanId = Ostan.Id ";
			// Sorts by province title first and city title second, so the cities of one province
			// appear together.
			f.OrderBy = "Ostan.Title,City.Title";
			f.table = "City";
			f.PK = "Id";
			return f;
		}

		/// <summary>
		/// Sets the width to 520 because the city search shows three columns. Only the add action
		/// can be enabled, and only when the current user has access to the "City" menu. Edit and
		/// delete are always hidden.
		/// </summary>
		public void FillCityCombo(DBAccess db, SearchBox cmb, long OstanId, long SelectedId)
		{
			string Tag = "City";
			SearchSettingClass setting = GetCitiesSearchSetting(OstanId);
			cmb.ShowFavorite = false;
			cmb.FavoriteItemType = "City";
			cmb.FillFromDb(db, setting);
			cmb.SelectedId = SelectedId;
			cmb.SearchFormWidth = 520;
			cmb.ClearEditEvents();

			// The add handler is attached only after ClearEditEvents, so the one-handler set-up
			// here is the one the control keeps. Users without access lose the add button instead.
			if(CommonsCF.CurrentUser.HasAccessToMenu(db, Tag))
				cmb.ItemAdd += new SearchBox.ItemAddCompletedEventHandler(ItemAddCityHandler);
			else cmb.ShowAddButton = false;

			cmb.ShowEditButton = false;
			cmb.ShowDeleteButton = false;

		}

		/// <summary>
		/// The cast to SearchBox holds because this handler is attached only in FillCityCombo, and
		/// only to a SearchBox.
		/// </summary>
		private void ItemAddCityHandler(object sender, EventArgs e)
		{
			ShowFormToAddCity((SearchBox)sender);
		}

		/// <summary>
		/// OnDeActivatedMustBeClose is saved, switched off while the modal frmSelectCity is open,
		/// and restored as soon as ShowDialog returns. The flag is therefore back to its old value
		/// whether or not the dialog succeeded.
		/// </summary>
		public void ShowFormToAddCity(SearchBox cmb)
		{
			bool OldValue = cmb.SearchForm.OnDeActivatedMustBeClose;
			cmb.SearchForm.OnDeActivatedMustBeClose = false;
			frmSelectCity frm = new frmSelectCity();
			frm.ShowDialog();
			cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
			// Only an OK result changes the list. The full item list is shown again, and then the
			// row whose Id equals the dialog's CurrentItemId is selected, so the city just chosen
			// or added becomes the current item.
			if(frm.FormResult == DialogResult.OK)
			{
				cmb.ShowAllItems();
				cmb.SelectItemByField("Id", frm.CurrentItemId.ToString());
			};
		}

		#endregion

		#region " مجموعه ها "

		/// <summary>
		/// Loads every row of the AdminEdareha table, with no order set. Each row becomes an item
		/// whose Id comes from the _.Id column and whose text comes from the _.Title column.
		/// Convert.ToInt64 throws if an Id cell is empty or not numeric.
		/// </summary>
		public void FillEdarekolCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.AdminEdareha;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " سال مالی "

		/// <summary>
		/// Lists years from the current year down to 1300, newest first. EndYear is taken from the
		/// first four digits of GetNowDateLong. With EndYear Y the list holds Y - 1300 + 1 year
		/// items, plus the blank item when HasEmpty is set.
		/// </summary>
		public void FillYearCombo(Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();

			if(HasEmpty)
				cmb.AddItem(new ComboItem(0, "", ""));

			int EndYear = Convert.ToInt32(DateTimeManager.GetNowDateLong().ToString().Substring(0, 4));

			for(int i = EndYear;i >= 1300;i -= 1)
			{
				cmb.AddItem(new ComboItem(i, i.ToString(), i.ToString()));
			}

			// A SelectedId of 0 becomes the current year. So even with HasEmpty set, passing 0
			// selects EndYear and not the blank item.
			if(SelectedId == 0)
				SelectedId = EndYear;

			// A negative SelectedId is never applied, so the selection stays wherever Clear and
			// the item additions left it.
			if(SelectedId > 0)
				cmb.SelectedId = SelectedId;

		}

		#endregion

		#region " TTMS Client Type "

		/// <summary>
		/// Unlike most database fillers, this one offers no blank or all item. Every listed row is
		/// a real client type, taken from TTMDClientType in the order LoadRecords returns.
		/// </summary>
		public void FillTTMS_ClientTypeCombo(DBAccess db, Combo cmb, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.TTMDClientType;
			DataTable dt = db.LoadRecords();
			cmb.Clear();

			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " TTMS KalaTypes "

		/// <summary>
		/// Same pattern as the client-type list: only the TTMDKalaTypes rows, unordered, with no
		/// blank or all item.
		/// </summary>
		public void FillTTMS_KalaTypesCombo(DBAccess db, Combo cmb, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.TTMDKalaTypes;
			DataTable dt = db.LoadRecords();
			cmb.Clear();

			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " شخص حقیقی / حقوقی "

		/// <summary>
		/// Builds two fixed items. The Id of each is the integer value of its ClientChars member,
		/// so the Id that callers store and pass back as SelectedId is that enum value.
		/// </summary>
		public void FillClientCharCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)ClientChars.Haqiqi, "حقیقی" , "شخص حقیقی"));
			cmb.AddItem(new ComboItem((int)ClientChars.Haqouqi, "حقوقی","شخص حقوقی"));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " جنسیت مشتری "

		/// <summary>
		/// Two fixed items, with Ids taken from the Genders enum values. There is no blank item, so
		/// a SelectedId outside those two values matches nothing in the list.
		/// </summary>
		public void FillGenderCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)Genders.Mard, "مرد", "مرد"));
			cmb.AddItem(new ComboItem((int)Genders.Zan, "زن", "زن"));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " وضعیت تاهل "

		/// <summary>
		/// Two fixed items, with Ids taken from the MarrageStatus enum values.
		/// </summary>
		public void FillMarriageCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)MarrageStatus.Mojarad, "مجرد", "مجرد"));
			cmb.AddItem(new ComboItem((int)MarrageStatus.Motahel, "متاهل", "متاهل"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " ایرانی / خارجی "

		/// <summary>
		/// Two fixed items, with Ids taken from the IranianStatus enum values.
		/// </summary>
		public void FillIranianCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)IranianStatus.Irani, "ایرانی", "مشتری ایرانی"));
			cmb.AddItem(new ComboItem((int)IranianStatus.Xareji, "خارجی", "مشتری خارجی"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " حروف فارسی "

		/// <summary>
		/// Ids are fixed numbers, not enum values, and they skip 15. The first fourteen items have
		/// Id equal to their position. From the fifteenth item on, the Id is the position plus one,
		/// so the last item has Id 33.
		/// </summary>
		public void FillPersianCharsCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem(1, "آ / آن", "آ / آن"));
			cmb.AddItem(new ComboItem(2, "ا", "ا"));
			cmb.AddItem(new ComboItem(3, "ب", "ب"));
			cmb.AddItem(new ComboItem(4, "پ", "پ"));
			cmb.AddItem(new ComboItem(5, "ت", "ت"));
			cmb.AddItem(new ComboItem(6, "ث", "ث"));
			cmb.AddItem(new ComboItem(7, "ج", "ج"));
			cmb.AddItem(new ComboItem(8, "چ", "چ"));
			cmb.AddItem(new ComboItem(9, "ح", "ح"));
			cmb.AddItem(new ComboItem(10, "خ", "خ"));
			cmb.AddItem(new ComboItem(11, "د", "د"));
			cmb.AddItem(new ComboItem(12, "ذ", "ذ"));
			cmb.AddItem(new ComboItem(13, "ر", "ر"));
			cmb.AddItem(new ComboItem(14, "ز", "ز"));
			cmb.AddItem(new ComboItem(16, "س", "س"));
			cmb.AddItem(new ComboItem(17, "ش", "ش"));
			cmb.AddItem(new ComboItem(18, "ص", "ص"));
			cmb.AddItem(new ComboItem(19, "ض", "ض"));
			cmb.AddItem(new ComboItem(20, "ط", "ط"));
			cmb.AddItem(new ComboItem(21, "ظ", "ظ"));
			cmb.AddItem(new ComboItem(22, "ع", "ع"));
			cmb.AddItem(new ComboItem(23, "غ", "غ"));
			cmb.AddItem(new ComboItem(24, "ف", "ف"));
			cmb.AddItem(new ComboItem(25, "ق", "ق"));
			cmb.AddItem(new ComboItem(26, "ک", "ک"));
			cmb.AddItem(new ComboItem(27, "گ", "گ"));
			cmb.AddItem(new ComboItem(28, "ل", "ل"));
			cmb.AddItem(new ComboItem(29, "م", "م"));
			cmb.AddItem(new ComboItem(30, "ن", "ن"));
			cmb.AddItem(new ComboItem(31, "و", "و"));
			cmb.AddItem(new ComboItem(32, "ه", "ه"));
			cmb.AddItem(new ComboItem(33, "ی", "ی"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " درجه پرسنل "

		/// <summary>
		/// The blank item with Id 0 is always added here, because there is no HasEmpty parameter.
		/// The ten grades follow in the order written, with Ids taken from StuffGradesInfo.
		/// </summary>
		public void FillStuffGradesCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem(0, "",""));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.OstadBozorg, "استاد بزرگ","استاد بزرگ"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.Ostad, "استاد کل","استاد کل"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.PishKarshenasArshad, "پیش کارشناس ارشد","پیش کارشناس ارشد"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.KarshenasArshad, "کارشناس ارشد","کارشناس ارشد"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.PishKarshenas, "پیش کارشناس","پیش کارشناس"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.Karshenas, "کارشناس","کارشناس"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.KarshenasiPayeh1, "کارشناسی پایه 1","کارشناسی پایه 1"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.KarshenasiPayeh2, "کارشناسی پایه 2","کارشناسی پایه 2"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.KarshenasiPayeh3, "کارشناسی پایه 3","کارشناسی پایه 3"));
			cmb.AddItem(new ComboItem((int)StuffGradesInfo.KarshenasiPayeh4, "کارشناسی پایه 4","کارشناسی پایه 4"));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " سایز کاغذ "

		/// <summary>
		/// Two fixed items, with Ids taken from the PaperSizes enum values.
		/// </summary>
		public void FillPaperSizeCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)PaperSizes.A4, "A4","A4"));
			cmb.AddItem(new ComboItem((int)PaperSizes.A5, "A5","A5"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " نوع مشتری/ تامین کننده"

		/// <summary>
		/// For each ClientTypes member, the item's second argument is the member's name from
		/// ToString and the third is a longer description. Reusing the ct variable keeps the Id and
		/// the name of each item taken from the same member.
		/// </summary>
		public void FillClientTypeCombo(Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "",""));
			}
			ClientTypes ct = ClientTypes.Mashtarak;
			cmb.AddItem(new ComboItem((int)ct, ct.ToString(),"مشتری که به صورت اعتباری خرید نموده باشد + تامین کننده "));
			ct = ClientTypes.Mosavab;
			cmb.AddItem(new ComboItem((int)ct, ct.ToString(),"مشتری که به صورت اعتباری خرید نموده باشد"));
			ct = ClientTypes.Nadide;
			cmb.AddItem(new ComboItem((int)ct, ct.ToString(),"مشتری که فقط به صورت صندوق خریده باشد"));
			ct = ClientTypes.NadideMosavab;
			cmb.AddItem(new ComboItem((int)ct, ct.ToString(),"مشتری که فقط به صورت صندوق خریده باشد + تامین کننده که فقط به صورت صندوق خریده باشد"));
			ct = ClientTypes.TamíKonande;
			cmb.AddItem(new ComboItem((int)ct, ct.ToString(),"تامین کننده"));
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " نوع همراه "

		/// <summary>
		/// The optional AddBoth item is inserted third, between the two basic relations and
		/// NameBaniNamKhanevadegi. So item positions shift when AddBoth is true, but the Ids stay
		/// the ClientRelations values.
		/// </summary>
		public void FillClientRelationCombo(Combo cmb, bool HasAll, bool HasEmpty, bool AddBoth, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			cmb.AddItem(new ComboItem((int)ClientRelations.Khod, "خود", "خود"));
			cmb.AddItem(new ComboItem((int)ClientRelations.NamAndNameKhanevadegi, "نام و نام خانوادگی", "نام و نام خانوادگی"));

			if(AddBoth)
				cmb.AddItem(new ComboItem((int)ClientRelations.OdarmZohoariVaNam, "ادغام زوجین", "خود: مرد و نام زن - خود: زن و نام مرد"));
			cmb.AddItem(new ComboItem((int)ClientRelations.NameBaniNamKhanevadegi, "نام بانی و نام و نام خانوادگی", "اگر خودش بانی نباشد نام و نام خانوادگی خودش را بازگرداند"));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " گروه کالا "

		/// <summary>
		/// Same load-and-fill pattern as the AdminEdareha list, here over the StuffGroup table,
		/// with optional blank (0) and all (-1) items placed before the rows.
		/// </summary>
		public void FillStuffGroupCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.StuffGroup;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				    string FieldValue =  dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " مورد مصرف"

		/// <summary>
		/// Fills from the KMDScale table. This overload shares its name with the unit fillers below
		/// and is told apart by its parameter list.
		/// </summary>
		public void FillScaleCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.KMDScale;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " کشورها "

		/// <summary>
		/// Countries are sorted by the _.Title column, because OrderBy is set after ResetDB and
		/// before LoadRecords. Without that order, OrderBy would not apply to this query.
		/// </summary>
		public void FillCountriesCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.KMDCountries;
			db.OrderBy = _.Title;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " رنگها "

		/// <summary>
		/// Same as the country list, over KMDColors and sorted by title.
		/// </summary>
		public void FillColorsCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.KMDColors;
			db.OrderBy = _.Title;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " سازندگان "
		/// <summary>
		/// Same as the country list, over KMDManufactures and sorted by title.
		/// </summary>
		public void FillManufacturesCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.KMDManufactures;
			db.OrderBy = _.Title;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " Scales "

		/// <summary>
		/// Lists measuring units of one accounting kind, TolKala. With a positive
		/// StuffTypeTafsilId, only units linked to that stuff type are listed. Otherwise every unit
		/// of that kind is listed. The blank and all items are added before the query, so they lead
		/// the list in both branches.
		/// </summary>
		public void FillScaleCombo(DBAccess db, Combo cmb, long StuffTypeTafsilId, bool HasAll, bool HasEmpty, long SelectedId)
		{
			long MyTafsilId = CommonsCF.KMDMoshakhasTypes.TolKala.Id;

			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			db.ResetDB();
			if(StuffTypeTafsilId > 0)
			{
				// Picks the KMDUnits rows whose TafsilId is the given stuff type, within the
				// TolKala kind. Each such row names its own unit plus an optional second and third
				// unit. The joins fetch the title of each. The outer joins keep a row even when
				// its second or third unit has no matching unit row.
				db.SelectSql = " SELECT TafsilUnits.Id as UnitId ,TafsilUnits.Efficiency AS Efficiency ,UnitFirst.Title AS TitleFirst, TafsilUnits.SecondUnitId AS SecondUnitId ,TafsilUnits.Number as Number, UnitSecond.Title AS TitleSecond,TafsilUnits.ThirdUnitId AS ThirdUnitId ,TafsilUnits.Quantity AS Quantity,UnitThird.Title AS TitleThird FROM (SELECT KMDUnits.* FROM KMDUnits WHERE (KMDUnits.TafsilId=" + StuffTypeTafsilId.ToString() + ") AND (KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + ")) AS TafsilUnits INNER JOIN KMDUnits AS UnitFirst ON TafsilUnits.Id = UnitFirst.Id LEFT OUTER JOIN KMDUnits AS UnitThird ON TafsilUnits.ThirdUnitId = UnitThird.Id LEFT OUTER JOIN KMDUnits AS UnitSecond ON TafsilUnits.SecondUnitId = UnitSecond.Id ";
				DataTable dt = db.LoadRecords();

				// IsAdded keeps a unit from being listed twice when several rows name it. For rows
				// (5, 7, 0) and (7, 5, 9), the items are 5, 7 and 9 in that order, each with the
				// title met first. Ids of 0 or less are skipped.
				List<long> IsAdded = new List<long>();
				foreach(DataRow dr in dt.Rows)
				{
					long _id = Convert.ToInt64(dr["UnitId".ToString()].ToString());
					string _title = dr["TitleFirst".ToString()].ToString();
					long _id1 = Convert.ToInt64(dr["SecondUnitId".ToString()].ToString());
					string _title1 = dr["TitleSecond".ToString()].ToString();
					long _id2 = Convert.ToInt64(dr["ThirdUnitId".ToString()].ToString());
					string _title2 = dr["TitleThird".ToString()].ToString();

					if(_id > 0 && !IsAdded.Contains(_id))
					{
						cmb.AddItem(new ComboItem(_id, _id.ToString(), _title));
						IsAdded.Add(_id);
					}
					if(_id1 > 0 && !IsAdded.Contains(_id1))
					{
						cmb.AddItem(new ComboItem(_id1, _id1.ToString(), _title1));
						IsAdded.Add(_id1);
					}
					if(_id2 > 0 && !IsAdded.Contains(_id2))
					{
						cmb.AddItem(new ComboItem(_id2, _id2.ToString(), _title2));
						IsAdded.Add(_id2);
					}
				}
			}
			else
			{
				// Without a stuff type, each unit of the TolKala kind is listed once, with its Id
				// and title.
				db.SelectSql = " SELECT KMDUnits.ID,KMDUnits.Title FROM KMDUnits WHERE KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + " ";
				DataTable dt = db.LoadRecords();
				foreach(DataRow dr in dt.Rows)
				{
					long Id = Convert.ToInt64(dr[_.Id].ToString());
					string FieldValue = dr[_.Title].ToString();
					cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
				}
			}
			cmb.SelectedId = SelectedId;
		}

		/// <summary>
		/// Fills the same unit list without blank, all or SelectedId options. The second argument
		/// of each item carries the unit's factor text instead of its Id: Efficiency for the row's
		/// own unit, Number for the second unit, and Quantity for the third.
		/// </summary>
		public void FillScaleCombo(DBAccess db, Combo cmb, long StuffTypeTafsilId)
		{
			long MyTafsilId = CommonsCF.KMDMoshakhasTypes.TolKala.Id;

			cmb.Clear();
			db.ResetDB();
			if(StuffTypeTafsilId > 0)
			{
				db.SelectSql = " SELECT TafsilUnits.Id as UnitId ,TafsilUnits.Efficiency AS Efficiency, UnitFirst.Title AS TitleFirst, TafsilUnits.SecondUnitId AS SecondUnitId ,TafsilUnits.Number as Number, UnitSecond.Title AS TitleSecond,TafsilUnits.ThirdUnitId AS ThirdUnitId ,TafsilUnits.Quantity AS Quantity,UnitThird.Title AS TitleThird FROM (SELECT KMDUnits.* FROM KMDUnits WHERE (KMDUnits.TafsilId=" + StuffTypeTafsilId.ToString() + ") AND (KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + ")) AS TafsilUnits INNER JOIN KMDUnits AS UnitFirst ON TafsilUnits.Id = UnitFirst.Id LEFT OUTER JOIN KMDUnits AS UnitThird ON TafsilUnits.ThirdUnitId = UnitThird.Id LEFT OUTER JOIN KMDUnits AS UnitSecond ON TafsilUnits.SecondUnitId = UnitSecond.Id ";
				DataTable dt = db.LoadRecords();

				List<long> IsAdded = new List<long>();
				foreach(DataRow dr in dt.Rows)
				{
					long _id = Convert.ToInt64(dr["UnitId".ToString()].ToString());
					// The factor text goes through RemoveZeroAfterPoint and back to a decimal, so
					// 2.5000 becomes 2.5 and 12 becomes 12.0.
					decimal _eff = Convert.ToDecimal(Functions.RemoveZeroAfterPoint(dr["Efficiency".ToString()].ToString()));
					string _title = dr["TitleFirst".ToString()].ToString();
					long _id1 = Convert.ToInt64(dr["SecondUnitId".ToString()].ToString());
					decimal _num = Convert.ToDecimal(Functions.RemoveZeroAfterPoint(dr["Number".ToString()].ToString()));
					string _title1 = dr["TitleSecond".ToString()].ToString();
					long _id2 = Convert.ToInt64(dr["ThirdUnitId".ToString()].ToString());
					decimal _qnt = Convert.ToDecimal(Functions.RemoveZeroAfterPoint(dr["Quantity".ToString()].ToString()));
					string _title2 = dr["TitleThird".ToString()].ToString();

					if(_id > 0 && !IsAdded.Contains(_id))
					{
						// A unit met as a second or third unit in an earlier row keeps the factor
						// from that earlier row. The dedupe check runs before the factor of the
						// current row is used.
						cmb.AddItem(new ComboItem(_id, _eff.ToString(), _title));
						IsAdded.Add(_id);
					}
					if(_id1 > 0 && !IsAdded.Contains(_id1))
					{
						cmb.AddItem(new ComboItem(_id1, _num.ToString(), _title1));
						IsAdded.Add(_id1);
					}
					if(_id2 > 0 && !IsAdded.Contains(_id2))
					{
						cmb.AddItem(new ComboItem(_id2, _qnt.ToString(), _title2));
						IsAdded.Add(_id2);
					}
				}
			}
			else
			{
				// Without a stuff type, no factors are available, so every item gets the same
				// second argument, _.Msg_68.
				db.SelectSql = " SELECT KMDUnits.ID,KMDUnits.Title FROM KMDUnits WHERE KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + " ";
				DataTable dt = db.LoadRecords();
				foreach(DataRow dr in dt.Rows)
				{
					long Id = Convert.ToInt64(dr[_.Id].ToString());
					string FieldValue = dr[_.Title].ToString();
					cmb.AddItem(new ComboItem(Id, _.Msg_68, FieldValue));
				}
			}
			// Selects the first item instead of taking a SelectedId, so after a refill the combo
			// always starts on the first listed unit.
			cmb.SelectFirstItem();
		}

		/// <summary>
		/// Like the factor overload, but only the first unit of each row, the unit owned by the
		/// stuff type, is listed with its Efficiency. Second and third units are not read, so units
		/// reachable only as second or third never appear here.
		/// </summary>
		public void FillMainScaleCombo(DBAccess db, Combo cmb, long StuffTypeTafsilId)
		{
			long MyTafsilId = CommonsCF.KMDMoshakhasTypes.TolKala.Id;
			cmb.Clear();
			db.ResetDB();
			if(StuffTypeTafsilId > 0)
			{
				db.SelectSql = " SELECT TafsilUnits.Id as UnitId ,TafsilUnits.Efficiency AS Efficiency, UnitFirst.Title AS TitleFirst, TafsilUnits.SecondUnitId AS SecondUnitId ,TafsilUnits.Number as Number, UnitSecond.Title AS TitleSecond,TafsilUnits.ThirdUnitId AS ThirdUnitId ,TafsilUnits.Quantity AS Quantity,UnitThird.Title AS TitleThird FROM (SELECT KMDUnits.* FROM KMDUnits WHERE (KMDUnits.TafsilId=" + StuffTypeTafsilId.ToString() + ") AND (KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + ")) AS TafsilUnits INNER JOIN KMDUnits AS UnitFirst ON TafsilUnits.Id = UnitFirst.Id LEFT OUTER JOIN KMDUnits AS UnitThird ON TafsilUnits.ThirdUnitId = UnitThird.Id LEFT OUTER JOIN KMDUnits AS UnitSecond ON TafsilUnits.SecondUnitId = UnitSecond.Id ";
				DataTable dt = db.LoadRecords();

				List<long> IsAdded = new List<long>();
				foreach(DataRow dr in dt.Rows)
				{
					long _id = Convert.ToInt64(dr["UnitId".ToString()].ToString());
					decimal _eff = Convert.ToDecimal(Functions.RemoveZeroAfterPoint(dr["Efficiency".ToString()].ToString()));
					string _title = dr["TitleFirst".ToString()].ToString();

					if(_id > 0 && !IsAdded.Contains(_id))
					{
						cmb.AddItem(new ComboItem(_id, _eff.ToString(), _title));
						IsAdded.Add(_id);
					}
				}
			}
			else
			{
				db.SelectSql = " SELECT KMDUnits.ID,KMDUnits.Title FROM KMDUnits WHERE KMDUnits.HesabdariTafsilId =" + MyTafsilId.ToString() + " ";
				DataTable dt = db.LoadRecords();
				foreach(DataRow dr in dt.Rows)
				{
					long Id = Convert.ToInt64(dr[_.Id].ToString());
					string FieldValue = dr[_.Title].ToString();
					cmb.AddItem(new ComboItem(Id, _.Msg_68, FieldValue));
				}
			}
			cmb.SelectFirstItem();
		}
		#endregion

		#region " گروه حسابداری "

		/// <summary>
		/// The item text joins strOrganizationField, the Id, strPair and the title. For Id 12 and
		/// title X it is strOrganizationField + "12" + strPair + "X", so the code is visible next
		/// to the name.
		/// </summary>
		public void FillAccountGroupCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.AccountGroup;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = CommonsCF.strOrganizationField + dr[_.Id].ToString() + CommonsCF.strPair + dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " معین حسابداری "

		/// <summary>
		/// Only GeneralAccount rows under the given group are listed. For AccountGroupId 3 the
		/// condition compares the _.AccountGroupId column to 3. A group with no accounts leaves
		/// only the optional blank and all items.
		/// </summary>
		public void FillGeneralAccountCombo(DBAccess db, Combo cmb, long AccountGroupId, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.GeneralAccount;
			db.Condition = " (" + _.AccountGroupId + "=" + AccountGroupId.ToString() + ") ";
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = CommonsCF.strOrganizationField + dr[_.Id].ToString() + CommonsCF.strPair + dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " تفصیل حسابداری "

		/// <summary>
		/// Reads the same GeneralAccount table as the list above, but filters on _.ParentId. It
		/// therefore lists the rows whose parent is GeneralAccountId, one level below the given
		/// account.
		/// </summary>
		public void FillMiddleAccountCombo(DBAccess db, Combo cmb, long GeneralAccountId, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.GeneralAccount;
			db.Condition = " (" + _.ParentId + "=" + GeneralAccountId.ToString() + ") ";
			DataTable dt = db.LoadRecords();

			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = CommonsCF.strOrganizationField + dr[_.Id].ToString() + CommonsCF.strPair + dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " حساب های بدون فرزند "
		/// <summary>
		/// Wraps the single type in a one-item list and defers to the list overload, so both paths
		/// build the same query and item text.
		/// </summary>
		public void FillWithoutChildAccountCombo(DBAccess db, Combo cmb, int AccountType, bool HasAll, bool HasEmpty, long SelectedId)
		{
			List<int> AccountTypes = new List<int>();
			AccountTypes.Add(AccountType);
			FillWithoutChildAccountCombo(db, cmb, AccountTypes, HasAll, HasEmpty, SelectedId);
		}

		/// <summary>
		/// Lists the rows of ACCOwnedTafsilsView, optionally limited to some account types, sorted
		/// by the _.Code column. An empty AccountTypes list adds no WHERE clause, so every row of
		/// the view is listed.
		/// </summary>
		public void FillWithoutChildAccountCombo(DBAccess db, Combo cmb, List<int> AccountTypes, bool HasAll, bool HasEmpty, long SelectedId)
		{
			string TypeCondition = "";
			// Joins the types into an IN list. For [2, 5, 9] the loop gives "2, 5, 9" and the
			// clause becomes WHERE (_.Type IN (2, 5, 9)). The first value is written without a
			// comma, and the loop starts at index 1 for that reason.
			if(AccountTypes.Count > 0)
			{
				TypeCondition = AccountTypes[0].ToString();
				for(int i = 1;i < AccountTypes.Count;i += 1)
				{
					TypeCondition += ", " + AccountTypes[i].ToString();
				}
			};

			db.ResetDB();
			db.SelectSql = " SELECT * FROM ACCOwnedTafsilsView ";
			if(!TypeCondition.Equals(""))
				db.SelectSql += " WHERE (" + _.Type + " IN (" + TypeCondition + "))";

			db.SelectSql += " ORDER BY ACCOwnedTafsilsView." + _.Code + " ";
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				// The text starts with the translated label from L.ht, followed by the
				// organization prefix, the Id, the pair separator and the title. A non-empty code
				// is appended in parentheses after another separator. A row with an empty code
				// gets no parentheses.
				string FieldValue = L.ht("حساب بدون فرزند") + CommonsCF.strOrganizationField + dr[_.Id].ToString() + CommonsCF.strPair + dr[_.Title].ToString();
				string Code = dr[_.Code].ToString();
				if(!Code.Equals(""))
						FieldValue += CommonsCF.strPair + CommonsCF.strParantheseL + Code + CommonsCF.strParantheseR;
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " پایه حسابداری "

		/// <summary>
		/// Three fixed items, with Ids taken from AccountBases. The first has an empty third
		/// argument while the others carry a description.
		/// </summary>
		public void FillAccountBaseCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)AccountBases.Naghdi, "نقدی", ""));
			cmb.AddItem(new ComboItem((int)AccountBases.TaahodKari, "تعهدی","نقدی و تعهدی"));
			cmb.AddItem(new ComboItem((int)AccountBases.ComiteiInflasion, "کمیته ای با تعدیل تورمی", "سنواتی بر مبنای تورم"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " وضعیت حساب "

		/// <summary>
		/// Two fixed items, with Ids taken from AccountStates.
		/// </summary>
		public void FillAccountStateCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)AccountStates.HesabFaal, "فعال", "حساب فعال"));
			cmb.AddItem(new ComboItem((int)AccountStates.HesabGhyrFaal, "غیر فعال", "حساب غیر فعال"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " وضعیت كاربران "

		/// <summary>
		/// Two fixed items, with Ids taken from IUserStates.
		/// </summary>
		public void FillUserStateCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)IUserStates.Faal, "فعال", "کاربر مجاز می باشد"));
			cmb.AddItem(new ComboItem((int)IUserStates.GhyrFaal, "غیر فعال", "کاربر مجاز نمی باشد"));
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " وضعیت انبار "

		/// <summary>
		/// Uses the IUserStates values and the same texts as the user-state list, so both lists
		/// give the same Ids to the same two states.
		/// </summary>
		public void FillRepositoryStateCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)IUserStates.Faal, "فعال", "کاربر مجاز می باشد"));
			cmb.AddItem(new ComboItem((int)IUserStates.GhyrFaal, "غیر فعال", "کاربر مجاز نمی باشد"));
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " نوع حسابهای بانکی "

		/// <summary>
		/// Same load-and-fill pattern over the BankAccountType table, with optional blank and all
		/// items and no explicit order.
		/// </summary>
		public void FillBankAccountTypeCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.BankAccountType;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " تفصیل "

		/// <summary>
		/// Two fixed items, with Ids taken from TafsilStates.
		/// </summary>
		public void FillTafsilStateCombo(Combo cmb, long SelectedId)
		{
			cmb.Clear();
			cmb.AddItem(new ComboItem((int)TafsilStates.Faal, "فعال", "تفصیل مجاز می باشد"));
			cmb.AddItem(new ComboItem((int)TafsilStates.GhyrFaal, "غیر فعال", "کاربر مجاز نمی باشد"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " شماره های چک "

		/// <summary>
		/// Lists the cheque numbers of one cheque book that may still be chosen. Each query string
		/// is a DBQuery text with ChequeBookId appended, so those texts must end where an Id is
		/// expected. When the book returns no row, the combo stays empty and SelectedId is not
		/// applied.
		/// </summary>
		public void FillChequeBookSerialNosCombo(DBAccess db, Combo cmb, long ChequeBookId, List<long> Included, List<long> Excluded, long SelectedId)
		{
			cmb.Clear();
			db.ResetDB();
			db.SelectSql = DBQuery.GetChequeBook_DownSerialNo_UpSerialNo_ByChequeBookId + ChequeBookId.ToString();
			DataTable dt = db.LoadRecords();
			if(!db.IsEmptyTable(dt))
			{
				DataRow dr = dt.Rows[0];
				long DownNo = Convert.ToInt64( dr["DownSerialNoTextField1"].ToString());
				long UpNo = Convert.ToInt64( dr["UpSerialNoTextField1"].ToString());

				db.SelectSql = DBQuery.GetChequesTotallyCheckedBy + ChequeBookId.ToString();
				// SelectSql is replaced between the two GetValuesArrayAsLong calls without
				// ResetDB, so each call runs the query set just before it.
				List<long> UnConfirmeds = db.GetValuesArrayAsLong("ChequeNo");

				db.SelectSql = DBQuery.GetChequesByChequeBookId + ChequeBookId.ToString();
				List<long> Useds = db.GetValuesArrayAsLong("ChequeNo");


				// Walks every number from DownNo to UpNo inclusive. For the range 100 to 105,
				// Included {101, 102, 103}, used {102} and Excluded {103}, only 101 is added. An
				// empty Included list gives an empty combo.
				for(long i = DownNo;i <= UpNo;i += 1)
				{
					long No = i;
					string Title = i.ToString();
					bool AddIt = true;
					//فقط این شماره های انتخاب شده فراخوانی شوند
					if(Included.IndexOf(i) < 0)
					{
						continue;
					};
					//این شماره ها حذف شوند
					if(Useds.IndexOf(i) >= 0)
					{
						AddIt = false;
					};
					//این شماره ها حذف شوند
					if(UnConfirmeds.IndexOf(i) >= 0)
					{
						AddIt = false;
					};
					//این شماره ها حذف شوند
					if(Excluded.IndexOf(i) >= 0)
					{
						AddIt = false;
					};

					if(AddIt)
						cmb.AddItem(new ComboItem(No, No.ToString(), Title));

				};
				cmb.SelectedId = SelectedId;
			}

		}

		#endregion

		#region " کاربرهای زیر مجموعه "

		/// <summary>
		/// Users without the DS_SystemAdministrator role see only MainUserId itself and the users
		/// whose MainUserId column equals it. Administrators get no condition, so every user row is
		/// listed.
		/// </summary>
		public void FillUserSubUsersCombo(DBAccess db, Combo cmb, long MainUserId, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = "Users";
			if(CommonsCF.CurrentUser.Roles.IndexOf(UserRoles.DS_SystemAdministrator) < 0)
			{
				db.Condition = "MainUserId =" + MainUserId.ToString() + " OR " + "Id =" + MainUserId.ToString() + "";
			}

			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				// Builds the text from the organization prefix, then the user name, " / ", the
				// last name, a space, and the first name.
				string FieldValue = CommonsCF.strOrganizationField + dr["UserName"].ToString() + " / " + dr["LastName"].ToString() + " " + dr["FirstName"].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " تخفیف ها "
		/// <summary>
		/// IsForCompany picks rows whose POSRebatsOnlySystem_YesOrNo column is 1, and false picks
		/// those where it is 0. Each item shows the rebate percent and title, each after a fixed
		/// label.
		/// </summary>
		public void FillRebatesCombo(DBAccess db, Combo cmb, bool IsForCompany, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.POSReblats;
			db.Condition = " " + POSRebats.POSRebatsOnlySystem_YesOrNo + " =" + (IsForCompany ? 1 : 0) + " ";
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = " درصد : " + dr[POSRebats.Percent].ToString() + " / مشخصه : " + dr[POSRebats.Title].ToString() + "";
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " نوع کارفرما می "

		/// <summary>
		/// Two fixed items from MajorTypeKarfarmas. The second and third arguments of each item
		/// differ.
		/// </summary>
		public void FillMajorTypeKarfarmaCombo(Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			cmb.AddItem(new ComboItem((int)MajorTypeKarfarmas.Daemi, "حقیقی", "ثبت"));
			cmb.AddItem(new ComboItem((int)MajorTypeKarfarmas.Movaghat, "حقوقی", "همكاری موقت"));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " نوع فرعی کارفرما یی "

		/// <summary>
		/// Seven fixed items from MinorTypeKarfarmas, each with an empty third argument.
		/// </summary>
		public void FillMinorTypeKarfarmaCombo(Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.Dime, "قراردادی", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.FiltersOfSazmanTamin, "بیمار سازمان تامین اجتماعی", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.FiltersOfSazmanNiroohayMosalah, "بیمار سازمان نیروهای مسلح", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.BimehPartova, "بیمه پارتوی", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.BimehSaramad, "بیمه سرآمد", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.BimehDana, "بیمه دانا", ""));
			cmb.AddItem(new ComboItem((int)MinorTypeKarfarmas.BimehAlborz, "بیمه البرز", ""));

			cmb.SelectedId = SelectedId;
		}
		#endregion

		#region " انواع ارزها "

		/// <summary>
		/// Loads every ACCScales row, then calls SelectFirstItem. When HasEmpty or HasAll is set,
		/// the first item at that point is the blank or all item, not a currency row.
		/// </summary>
		public void FillAllCurrencyScaleCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty)
		{
			int currencyScale = CommonsCF.Setting.CurrencyScale;
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			db.ResetDB();
			db.SelectSql = " SELECT ACCScales.* FROM ACCScales ";
			DataTable dt = db.LoadRecords();
			foreach(DataRow dr in dt.Rows)
			{
				cmb.AddItem(new ComboItem(Convert.ToInt64(dr[_.Id].ToString()), dr[_.Id].ToString(), dr[_.Title].ToString()));
			}
			cmb.SelectFirstItem();
		}

		/// <summary>
		/// Does not call Clear, so any items already in the combo stay ahead of the currency rows,
		/// and a second call lists them again. The columns read are CURR_ID and CURR_NAME from the
		/// table that Functions.GetCurrentCurrencies returns.
		/// </summary>
		public void FillCurrencyScaleCombo(DBAccess db, Combo cmb)
		{
			DataTable dt = Functions.GetCurrentCurrencies(db);
			foreach(DataRow dr in dt.Rows)
			{
				cmb.AddItem(new ComboItem(Convert.ToInt64(dr["CURR_ID"].ToString()), dr["CURR_ID"].ToString(), dr["CURR_NAME"].ToString()));
			}
			cmb.SelectFirstItem();
		}

		#endregion

		#region " سال های مالی "
		/// <summary>
		/// Same load-and-fill pattern over ACCFiscalYears, with optional blank and all items, in
		/// the order LoadRecords returns.
		/// </summary>
		public void FillFiscalYearsCombo(DBAccess db, Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			db.ResetDB();
			db.TableName = T.DbTableNames.ACCFiscalYears;
			DataTable dt = db.LoadRecords();
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}

			foreach(DataRow dr in dt.Rows)
			{
				long Id = Convert.ToInt64(dr[_.Id].ToString());
				string FieldValue = dr[_.Title].ToString();
				cmb.AddItem(new ComboItem(Id, Id.ToString(), FieldValue));
			}

			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " SearchBox/Combo "

		/// <summary>
		/// The add action passes Id 0 to the shared edit form. The edit and delete handlers below
		/// pass the _.Id value of the row the SearchBox reports as selected.
		/// </summary>
		private void ItemAddHandler(object sender, EventArgs e)
		{
			ShowFormToAddSimpleTable((SearchBox)sender, 0);
		}

		private void ItemEditHandler(object sender, ItemSelectedEventArgs e)
		{
			ShowFormToAddSimpleTable((SearchBox)sender, Convert.ToInt64(e.SelectedItem[_.Id].ToString()));
		}

		private void ItemDeleteHandler(object sender, ItemSelectedEventArgs e)
		{
			ShowFormToDeleteSimpleTable((SearchBox)sender, Convert.ToInt64(e.SelectedItem[_.Id].ToString()));
		}

		/// <summary>
		/// Reads the table kind back from RelatedValue. The handlers that reach this method are
		/// attached only after a filler stores that value, so the cast depends on
		/// FillSimpleTablesCombo or FillStuffGroupsCombo having run first. SimpleTableId 0 comes
		/// from the add action.
		/// </summary>
		public void ShowFormToAddSimpleTable(SearchBox cmb, long SimpleTableId)
		{
			SimpleTableTypes Table = (SimpleTableTypes)cmb.RelatedValue;
			bool OldValue = cmb.SearchForm.OnDeActivatedMustBeClose;
			cmb.SearchForm.OnDeActivatedMustBeClose = false;
			frmSimpleTableEdit frm = new frmSimpleTableEdit(Table, SimpleTableId);
			DialogResult res = frm.ShowDialog();
			// The search form flag is restored right after ShowDialog returns, before the result
			// is checked, so a cancelled dialog also leaves it as it was.
			cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
			if(frm.FormResult == DialogResult.OK)
			{
				cmb.ShowAllItems();
				cmb.SelectItemByField(_.Id, frm.CurrentItemId.ToString());
			};
		}

		/// <summary>
		/// Deletes one row of a simple table after two checks. A row found in use only shows a
		/// message. When the user does not answer Yes, nothing is deleted. Each of the four exits,
		/// for in use, declined, success and failure, restores OnDeActivatedMustBeClose before
		/// returning.
		/// </summary>
		public void ShowFormToDeleteSimpleTable(SearchBox cmb, long SimpleTableId)
		{
			SimpleTableTypes Table = (SimpleTableTypes)cmb.RelatedValue;
			bool OldValue = cmb.SearchForm.OnDeActivatedMustBeClose;
			cmb.SearchForm.OnDeActivatedMustBeClose = false;
			DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = true;
			bool Used = IsSimpleTableUsed(db, Table, SimpleTableId);
			if(!Used)
				db.DisConnect();
			if(Used)
				{
					DialogResult Answer = FarsiMSG.Show("این مشخصه در جای دیگر استفاده شده است");
					cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
					return;
				}
			// The confirmation uses Yes/No buttons with the second button as the default, and any
			// answer other than Yes returns without deleting.
			if(FarsiMSG.Show(L.ha("این گزینه از مشخصه موردنظر حذف می شود") + CommonsCF.strNewLine + L.ha("آیا با حذف این رکورد موافق هستید؟"), "تاييد حذف", FarsiMSGBtn.YesNo, FarsiMSGDefaultBtn.Btn2) != DialogResult.Yes)
			{
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
				return;
			}

			// The table name is the enum member's name, so each SimpleTableTypes member must match
			// a table name. For StuffGroups and Id 42 the statement is DELETE FROM StuffGroups
			// WHERE Id = 42;.
			string SqlString = "DELETE FROM " + Table.ToString() + " WHERE Id = " + SimpleTableId.ToString() + ";";
			// ErrOccured starts true and is cleared only after RunSQL returns. Any exception,
			// caught by the empty catch, leaves it true and leads to the _.Msg_175 message instead
			// of a refresh.
			bool ErrOccured = true;
			try
			{
				db.ResetDB();
				int RowAffected = db.RunSQL(SqlString);
				ErrOccured = false;
			}
			catch{};
			db.DisConnect();
			if(ErrOccured == false)
			{
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
				cmb.RefreshItems();
			}
			else
			{
				FarsiMSG.Show(_.Msg_175);
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
			};
		}

		/// <summary>
		/// The answer comes entirely from SimpleTableClass.IsUsed for this table and Id.
		/// </summary>
		public bool IsSimpleTableUsed(DBAccess db, SimpleTableTypes table, long SimpleTableId)
		{
			SimpleTableClass Class = new SimpleTableClass(table,SimpleTableId);
			return Class.IsUsed();
		}

		/// <summary>
		/// Builds a two-column Id and Title search on the table named by the enum member. Fields[1]
		/// is the Title field because it was added second, and it gets width 230. No OrderBy is set
		/// here.
		/// </summary>
		public SearchSettingClass GetSimpleTableSearchSetting(SimpleTableTypes table)
		{
			SearchSettingClass f = new SearchSettingClass();
			f.BaseCondition = "";
			f.Fields.Add(new SearchFieldClass(table.ToString() , "Id", "Id", "کد", true, true, true, false));
			f.Fields.Add(new SearchFieldClass(table.ToString() , "Title", "Title", "عنوان", true, true, false, true));
			f.table = table.ToString();
			f.PK = "Id";
			f.Fields[1].ColWidth = 230;
			return f;
		}

		/// <summary>
		/// Uses the enum name both as the menu-access tag and, with a prefix, as the favorite type.
		/// RelatedValue stores the table kind before any handler can run, and ClearEditEvents runs
		/// before the three handlers are attached.
		/// </summary>
		public void FillSimpleTablesCombo(DBAccess db, SearchBox cmb, SimpleTableTypes table, long SelectedId)
		{
			string Tag = table.ToString();
			SearchSettingClass setting = GetSimpleTableSearchSetting(table);
			cmb.ShowFavorite = false;
			cmb.FavoriteItemType = "مشخصه_" + table.ToString();
			cmb.FillFromDb(db, setting);
			cmb.SelectedId = SelectedId;
			cmb.RelatedValue = (int)table;
			cmb.ClearEditEvents();

			if(CommonsCF.CurrentUser.HasAccessToMenu(db, Tag))
			{
				cmb.ItemEdit += new SearchBox.ItemEditCompletedEventHandler(ItemEditHandler);
				cmb.ItemDelete += new SearchBox.ItemDeleteCompletedEventHandler(ItemDeleteHandler);
				cmb.ItemAdd += new SearchBox.ItemAddCompletedEventHandler(ItemAddHandler);
			}
			else
			{
				cmb.ShowAddButton = false;
				cmb.ShowEditButton = false;
				cmb.ShowDeleteButton = false;
			}
		}

		#endregion

		#region " گروه کالا خدمت "

		public void FillStuffGroupsCombo(DBAccess db, SearchBox cmb, bool IsService, long SelectedId)
		{
			SimpleTableTypes StuffGroups = SimpleTableTypes.StuffGroups;
			string Tag = StuffGroups.ToString();
			SearchSettingClass setting = GetSimpleTableSearchSetting(StuffGroups);

			if(IsService)
			{
				// Service groups are those whose MyType is Service or Both, so a group of type
				// Both appears in both the service list and the goods list.
				setting.BaseCondition = " ( ( StuffGroups.MyType =  " + CommonsCF.SystemStuffType.Service.ToString() + " ) OR ( StuffGroups.MyType =  " + CommonsCF.SystemStuffType.Both.ToString() + " ) )";
			}
			else
			{
				// The goods list keeps groups whose MyType is vKala or Both.
				setting.BaseCondition = " ( ( StuffGroups.MyType =  " + CommonsCF.SystemStuffType.vKala.ToString() + " ) OR ( StuffGroups.MyType =  " + CommonsCF.SystemStuffType.Both.ToString() + " ) )";
			}
			cmb.ShowFavorite = false;
			cmb.FavoriteItemType = "مشخصه_" + StuffGroups.ToString();
			cmb.FillFromDb(db, setting);
			cmb.SelectedId = SelectedId;
			cmb.RelatedValue = (int)StuffGroups;
			cmb.ClearEditEvents();

			if(CommonsCF.CurrentUser.HasAccessToMenu(db, Tag))
			{
				cmb.ItemEdit += new SearchBox.ItemEditCompletedEventHandler(ItemEditHandler);
				cmb.ItemDelete += new SearchBox.ItemDeleteCompletedEventHandler(ItemDeleteHandler);
				cmb.ItemAdd += new SearchBox.ItemAddCompletedEventHandler(ItemAddHandler);
			}
			else
			{
				cmb.ShowAddButton = false;
				cmb.ShowEditButton = false;
				cmb.ShowDeleteButton = false;
			}
		}

		#endregion

		#region " کاربران "

		/// <summary>
		/// Adding a user passes Id 0 to frmUserEdit. Editing passes the _.Id of the selected row,
		/// and deleting goes through the usage check.
		/// </summary>
		private void ItemAddUserHandler(object sender, EventArgs e)
		{
			ShowFormToAddUser((SearchBox)sender, 0);
		}

		private void ItemDeleteUserHandler(object sender, ItemSelectedEventArgs e)
		{
			ShowFormToDeleteUser((SearchBox)sender, Convert.ToInt64(e.SelectedItem[_.Id].ToString()));
		}

		private void ItemEditUserHandler(object sender, ItemSelectedEventArgs e)
		{
			ShowFormToAddUser((SearchBox)sender, Convert.ToInt64(e.SelectedItem[_.Id].ToString()));
		}

		/// <summary>
		/// Same modal pattern as the city and simple-table forms: the flag is switched off during
		/// ShowDialog and restored after it. On OK the list is reloaded and the user with the
		/// returned CurrentItemId is selected.
		/// </summary>
		public void ShowFormToAddUser(SearchBox cmb, long UserId)
		{
			bool OldValue = cmb.SearchForm.OnDeActivatedMustBeClose;
			cmb.SearchForm.OnDeActivatedMustBeClose = false;
			frmUserEdit frm = new frmUserEdit(UserId);
			frm.ShowDialog();
			cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
			if(frm.FormResult == DialogResult.OK)
			{
				cmb.ShowAllItems();
				cmb.SelectItemByField(_.Id, frm.CurrentItemId.ToString());
			};
		}

		/// <summary>
		/// Same flow as the simple-table delete. IsUserUsed decides whether the row may go, the
		/// user then confirms, and the Users row is deleted by Id. Every exit restores
		/// OnDeActivatedMustBeClose.
		/// </summary>
		public void ShowFormToDeleteUser(SearchBox cmb, long UserId)
		{
			bool OldValue = cmb.SearchForm.OnDeActivatedMustBeClose;
			cmb.SearchForm.OnDeActivatedMustBeClose = false;
			DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = true;
			bool Used = IsUserUsed(db, UserId);
			if(!Used)
				db.DisConnect();
			if(Used)
			{
				DialogResult Answer = FarsiMSG.Show("این کاربر در جای دیگر استفاده شده است");
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
				return;
			}
			if(FarsiMSG.Show(L.ha("این کاربر از فهرست اصغی حذف می شود") + CommonsCF.strNewLine + L.ha("آیا با حذف این رکورد موافق هستید؟"), "تاييد حذف", FarsiMSGBtn.YesNo, FarsiMSGDefaultBtn.Btn2) != DialogResult.Yes)
			{
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
				return;
			}

			string SqlString = "DELETE FROM Users WHERE Id = " + UserId.ToString() + ";";
			bool ErrOccured = true;
			try
			{
				db.ResetDB();
				int RowAffected = db.RunSQL(SqlString);
				ErrOccured = false;
			}
			catch{};
			db.DisConnect();
			if(ErrOccured == false)
			{
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
				cmb.RefreshItems();
			}
			else
			{
				FarsiMSG.Show(_.Msg_175);
				cmb.SearchForm.OnDeActivatedMustBeClose = OldValue;
			};
		}

		/// <summary>
		/// Checks, in order, documents the user created or accepted, UserAccess rows the user owns,
		/// history rows, RepAdders, RepRequests, and receipts the user created or fully checked. It
		/// returns true at the first table with a matching count, and false only when all six are
		/// zero.
		/// </summary>
		public bool IsUserUsed(DBAccess db, long UserId)
		{
			// ResetDB runs before each check, so the table and condition of the previous check do
			// not carry into the next count.
			db.ResetDB();
			db.TableName = T.DbTableNames.ACCDocumentsView;
			db.Condition = " " + Document.DocsView2_CreatedByUserId + " = " + UserId.ToString() + " OR " + Document.DocsView2_AcceptedByUserId + " =" + UserId.ToString() + " ";
			if(db.GetCount() > 0)
			{
				db.DisConnect();
				return true;
			}
			db.ResetDB();
			db.TableName = T.DbTableNames.UserAccess;
			db.Condition = " " + UserAccess.OwnerId + " = " + UserId.ToString() + "";
			if(db.GetCount() > 0)
			{
				 return true;
			}
			db.ResetDB();
			db.TableName = T.DbTableNames.Usershistory;
			db.Condition = " " + Usershistory.Userid + " = " + UserId.ToString() + "";
			if(db.GetCount() > 0)
			{
				 return true;
			}

			db.ResetDB();
			db.TableName = "RepAdders";
			db.Condition = " " + "AdderId" + " = " + UserId.ToString() + "";
			if(db.GetCount() > 0)
			{
				 return true;
			}
			db.ResetDB();
			db.TableName = "RepRequests";
			db.Condition = " " + "RequesterId" + " = " + UserId.ToString() + "";
			if(db.GetCount() > 0)
			{
				 return true;
			}

			db.ResetDB();
			db.TableName = T.DbTableNames.KMDReceiptsHavale;
			db.Condition = " " + KmdReceiptsHavale.CreatedByUserId + " = " + UserId.ToString() + " OR " + KmdReceiptsHavale.TotallyCheckedBy + " =" + UserId.ToString() + " ";
			if(db.GetCount() > 0)
			{
				 return true;
			}
			return false;
		}

		/// <summary>
		/// SearchSql renames each column to the alias that its SearchFieldClass reads, so a field
		/// and its alias must change together. The six widths are set by index, in the same order
		/// the fields were added.
		/// </summary>
		public SearchSettingClass GetUserSearchSetting()
		{
			SearchSettingClass f = new SearchSettingClass();
			f.BaseCondition = "";
			f.SearchSql = " SELECT Users.Id AS Id, Users.UserName AS UserName, Users.LastName AS LastName, Users.FirstName AS FirstName, Users.State AS State, Users.LastState AS LastState FROM Users ";
			f.Fields.Add(new SearchFieldClass("Users", "Id", "Id", "کد", true, true, true, false));
			f.Fields.Add(new SearchFieldClass("Users", "UserName", "UserName", "نام کاربری", true, true, false, false));
			f.Fields.Add(new SearchFieldClass("Users", "LastName", "LastName", "نام خانوادگی", true, true, false, true));
			f.Fields.Add(new SearchFieldClass("Users", "FirstName", "FirstName", "نام", true, true, false, true));
			f.Fields.Add(new SearchFieldClass("Users", "State", "State", "وضعیت", true, true, false, false));
			f.Fields.Add(new SearchFieldClass("Users", "LastState", "LastState", "آخرین وضعیت", true, true, false, false));
			f.table = "Users";
			f.PK = "Id";
			f.Fields[0].ColWidth = 80;
			f.Fields[1].ColWidth = 60;
			f.Fields[2].ColWidth = 60;
			f.Fields[3].ColWidth = 60;
			f.Fields[4].ColWidth = 60;
			f.Fields[5].ColWidth = 120;
			return f;
		}

		/// <summary>
		/// Same set-up as the simple-table SearchBox, with the menu tag "Users" and the
		/// user-specific add, edit and delete handlers.
		/// </summary>
		public void FillUsersCombo(DBAccess db, SearchBox cmb, long SelectedId)
		{
			string Tag = "Users";
			SearchSettingClass setting = GetUserSearchSetting();
			cmb.ShowFavorite = false;
			cmb.FavoriteItemType = "Users";
			cmb.FillFromDb(db, setting);
			cmb.SelectedId = SelectedId;
			cmb.ClearEditEvents();

			if(CommonsCF.CurrentUser.HasAccessToMenu(db, Tag))
			{
				cmb.ItemEdit += new SearchBox.ItemEditCompletedEventHandler(ItemEditUserHandler);
				cmb.ItemDelete += new SearchBox.ItemDeleteCompletedEventHandler(ItemDeleteUserHandler);
				cmb.ItemAdd += new SearchBox.ItemAddCompletedEventHandler(ItemAddUserHandler);
			}
			else
			{
				cmb.ShowAddButton = false;
				cmb.ShowEditButton = false;
				cmb.ShowDeleteButton = false;
			}
		}

		/// <summary>
		/// Lists all users, with no role-based filter, no all item and no order. The text is the
		/// user name, " : ", the first name and then the last name, which is the reverse name order
		/// of the sub-user list.
		/// </summary>
		public void FillUsersCombo(DBAccess db, Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			db.ResetDB();
			db.SelectSql = " SELECT Users.* FROM Users ";
			DataTable dt = db.LoadRecords();
			foreach(DataRow dr in dt.Rows)
			{
				string FieldValue = dr["UserName"].ToString() + " : " + dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
				cmb.AddItem(new ComboItem(Convert.ToInt64(dr["Id"].ToString()), dr["Id"].ToString(), FieldValue));
			}
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " FavoriteText "

		/// <summary>
		/// Loads stuff Ids and titles joined through KMDStuffChildType, filtered by the caller's
		/// condition. A stuff that has several child-type rows comes back once per row. An empty
		/// list of selected Ids is passed, so none is named as selected.
		/// </summary>
		public void FillFavoriteTextCheckList(DBAccess db, RenvebexCheckList cmb, string BaseCondition)
		{
			List<CheckListFieldClass> fields = new List<CheckListFieldClass>();
			fields.Add(new CheckListFieldClass("Id", "Id", true, 80, ""));
			fields.Add(new CheckListFieldClass("Title", "نام کالا", true, 300, ""));

			db.ResetDB();
			db.SelectSql = " SELECT KMDStuff.ID AS ID ,KMDStuff.Title AS Title FROM KMDStuffChildType INNER JOIN KMDStuff ON KMDStuffChildType.StuffId = KMDStuff.ID ";
			db.Condition = BaseCondition;
			DataTable dt = db.LoadRecords();
			List<long> SelectedIds = new List<long>();
			cmb.LoadData(dt, fields, _.Id, SelectedIds);
		}

		#endregion

		#region " ماه های سال "

		/// <summary>
		/// Twelve fixed month items, with Ids from SalMah, after the optional blank and all items.
		/// </summary>
		public void FillMonthCombo(Combo cmb, bool HasAll, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			if(HasAll)
			{
				cmb.AddItem(new ComboItem(-1, "", CommonsCF.strAllEntry));
			}
			cmb.AddItem(new ComboItem((int)SalMah.Farvardin, "فروردین", "فروردین"));
			cmb.AddItem(new ComboItem((int)SalMah.Ordibehisht, "اردیبهشت", "اردیبهشت"));
			cmb.AddItem(new ComboItem((int)SalMah.Khordad, "خرداد", "خرداد"));
			cmb.AddItem(new ComboItem((int)SalMah.Tir, "تیر", "تیر"));
			cmb.AddItem(new ComboItem((int)SalMah.Mordad, "مرداد", "مرداد"));
			cmb.AddItem(new ComboItem((int)SalMah.Shahrivar, "شهریور", "شهریور"));
			cmb.AddItem(new ComboItem((int)SalMah.Mehr, "مهر", "مهر"));
			cmb.AddItem(new ComboItem((int)SalMah.Aban, "آبان", "آبان"));
			cmb.AddItem(new ComboItem((int)SalMah.Azar, "آذر", "آذر"));
			cmb.AddItem(new ComboItem((int)SalMah.Dey, "دی", "دی"));
			cmb.AddItem(new ComboItem((int)SalMah.Bahman, "بهمن", "بهمن"));
			cmb.AddItem(new ComboItem((int)SalMah.Esfand, "اسفند", "اسفند"));
			cmb.SelectedId = SelectedId;
		}

		#endregion

		#region " لاگ ها "

		/// <summary>
		/// For each of the six operations, the item carries the enum value as Id, the member name
		/// as second argument, and the title from Logs.GetLogOperationsTitle.
		/// </summary>
		public void FillLogOperationCombo(Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			LogOperations lo = LogOperations.D2DB_OPEN;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));
			lo = LogOperations.D2DB_OPEN2;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));
			lo = LogOperations.D2DB_OPEN3;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));
			lo = LogOperations.D2DB_OPEN4;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));
			lo = LogOperations.D2DB_OPEN5;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));
			lo = LogOperations.D2DB_OPEN6;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogOperationsTitle(lo)));

			cmb.SelectedId = SelectedId;
		}

		/// <summary>
		/// LogTables.All is listed as a normal item with its own enum value. This method has no
		/// HasAll parameter, so it never adds the -1 all item.
		/// </summary>
		public void FillLogTableCombo(Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			LogTables lo = LogTables.All;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogTablesTitle(lo)));
			lo = LogTables.General;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogTablesTitle(lo)));
			lo = LogTables.Branch;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogTablesTitle(lo)));
			lo = LogTables.User;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogTablesTitle(lo)));
			lo = LogTables.Task;
			cmb.AddItem(new ComboItem((int)lo, lo.ToString(), Logs.GetLogTablesTitle(lo)));

			cmb.SelectedId = SelectedId;
		}

		/// <summary>
		/// Six fixed sort choices, with Ids from LogSorts and the same text in the second and third
		/// arguments.
		/// </summary>
		public void FillLogSortCombo(Combo cmb, bool HasEmpty, long SelectedId)
		{
			cmb.Clear();
			if(HasEmpty)
			{
				cmb.AddItem(new ComboItem(0, "", ""));
			}
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnafterId, "بر اساس مورخه زمانی", "بر اساس مورخه زمانی"));
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnBasedId, "بر اساس رتبه", "بر اساس رتبه"));
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnDocumentId, "بر اساس سند", "بر اساس سند"));
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnTafsil, "بر اساس تفصیل", "بر اساس تفصیل"));
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnChequeBook, "بر اساس دفتر چک", "بر اساس دفتر چک"));
			cmb.AddItem(new ComboItem((int)LogSorts.SortOnCheque, "بر اساس برگه چک", "بر اساس برگه چک"));
			cmb.SelectedId = SelectedId;
		}
		#endregion

	}
}
