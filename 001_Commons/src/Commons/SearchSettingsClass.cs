/*
 * Builds the SELECT statement for a search from the settings in SearchSettingClass and its list of
 * SearchFieldClass columns. GetSearchSql first merges the base and caller conditions and can
 * restrict rows to the current user's favorites. It then generates or takes the select text and
 * adds an outer filter, ordering and a row limit, in that order. GetFieldName quotes identifiers
 * with backticks for MySql and square brackets otherwise, and GetAbsoluteName reduces an alias to
 * its last dotted segment. The public settings are read on each call, so they must be filled
 * before GetSearchSql runs.
 */
using System;
using System.Collections.Generic;

namespace Commons
{
    public class SearchSettingClass

    {
        /// <summary>
        /// Chooses bracket or backtick quoting in GetFieldName and GetAbsoluteName.
        /// </summary>
        public DatabaseTypes DatabaseType = DatabaseTypes.MsSql;
        public String table;
        /// <summary>
        /// When non-empty, this text is used verbatim instead of the generated SELECT, and the
        /// merged condition is appended after it with Where.
        /// </summary>
        public String SearchSql = "";
        public String BaseCondition = "";
        /// <summary>
        /// Applied by wrapping the finished query as derived table AA, so it must refer to the
        /// output column aliases.
        /// </summary>
        public String ExternalCondition = "";
        public String OrderBy = "";
        /// <summary>
        /// Gives the default Order By and, for favorites, is matched against field Names to qualify
        /// it with a table.
        /// </summary>
        public String PK = "";
        public bool ShowRowIndex = false;
        public int MinCharSearch = 0;
        public int MaxRowsCount = 0;
        public List<SearchFieldClass> Fields = new List<SearchFieldClass>();

        public List<SearchBoxReplaceItems> Replaces = new List<SearchBoxReplaceItems>();

        /// <summary>
        /// cond is ANDed with BaseCondition, so BaseCondition "A=1" and cond "B=2" give "(A=1) and
        /// (B=2)". IsInFavorite keeps only the PK values listed in FavoritesInfo for the current
        /// user and FavoriteItemType.
        /// </summary>
        public string GetSearchSql(string cond, bool IsInFavorite, string FavoriteItemType)
        {
            string cond1 = "";
            if (BaseCondition.Equals("")) cond1 = cond;
            else if (cond.Equals("")) cond1 = BaseCondition;
            else cond1 = "(" + BaseCondition + ") and (" + cond + ")";

            if (IsInFavorite)
            {
                var pk = PK;
                for (int i = 0; i < Fields.Count; i++)
                {
                    // The match is on Name, not Alias, and is case-sensitive; with no match PK
                    // stays unqualified.
                    if (PK.Equals(Fields[i].Name))
                    {
                        pk = Fields[i].Table + "." + PK;
                        break;
                    }

                }
                // Gives the favorites clause a left operand, producing "( 1=1 ) And (...)" when
                // there is no other condition.
                if (cond1.Equals("")==true) cond1 += " 1=1 ";
                // Single quotes are doubled so the item type stays inside its SQL string literal.
                var itemType = (FavoriteItemType ?? "").Replace("'", "''");
                cond1 = "(" + cond1 + ") And (" + pk + " IN (Select F.ItemID From FavoritesInfo F Where F.UserID=" + CommonsCF.CurrentUser.ID + " AND  F.ItemType='" + itemType + "'))";
            }

            var sql = "";
            if (SearchSql.Equals(""))
            {
                sql = "SELECT ";
                // With no field definitions, every column of table is selected.
                if (Fields.Count == 0)
                {
                    sql += " * FROM " + GetFieldName(table, DatabaseType) + " ";
                }
                else
                {
                    // The first column is written without a leading comma. For example, MySql
                    // field DocDraft, Number, DocNumber gives `DocDraft`.`Number` AS DocNumber.
                    sql += GetFieldName(Fields[0].Table, DatabaseType) + "." + GetFieldName(Fields[0].Name, DatabaseType) + " AS " + GetAbsoluteName(Fields[0].Alias, DatabaseType) + " ";
                    for (int i = 1; i < Fields.Count; i++)
                    {
                        sql += ", " + GetFieldName(Fields[i].Table, DatabaseType) + "." + GetFieldName(Fields[i].Name, DatabaseType) + " AS " + GetAbsoluteName(Fields[i].Alias, DatabaseType) + " ";
                    }
                    sql += " FROM " + GetFieldName(table, DatabaseType) + " ";
                }
            }
            else
            {
                sql = SearchSql;
            }
            if (cond1.Equals("") == false)
            {
                sql += " Where " + cond1;
            }

            if (ExternalCondition.Equals("") == false)
            {
                // This runs before Order By, so the ordering and the limit apply to the outer
                // query.
                sql = "Select * from (" + sql + ") as AA where " + ExternalCondition;
            }

            if (OrderBy.Equals("") == false)
            {
                sql += " Order By " + OrderBy;
            }
            else
            {
                sql += " Order By " + PK;
            }

            // The limit text is appended last, after Order By.
            if (MaxRowsCount > 0)
            {
                sql += " " + DBAccess.GetLimitStatement((long)MaxRowsCount);
            }
            return sql;

        }

        /// <summary>
        /// A name containing a space (an expression like Distinct(AA.ID) as BB) or already holding
        /// a backtick or bracket is returned unchanged. Any other name is wrapped whole, so
        /// dbo.Subjects becomes [dbo.Subjects].
        /// </summary>
        public static string GetFieldName(string Feild, DatabaseTypes DatabaseType)
        {
            //Distinct(AA.ID) as BB
            if (Feild.ToLower().Contains(" ") == true) return Feild;
            if (Feild.IndexOf("`") >= 0 || Feild.IndexOf("[") >= 0) return Feild;

            if (DatabaseType == DatabaseTypes.MySql)
            {
                //`Number` as DocNumber = `DocDraft`.`Number` as `DocNumber` - AA.MyCol = `AA`.`MyCol`
                return ("`" + Feild + "`");

            }
            else
            {
                //AliasName dbo.Subjects.ID as SubjectID = dbo.Subjects.[ID] as [SubjectID]
                return "[" + Feild + "]";
            }
        }

        /// <summary>
        /// Strips the other dialect's quote characters only when the name has none of this
        /// dialect's, then keeps the text after the last dot. Example: MySql with
        /// [dbo].[Subjects].[ID] gives dbo.Subjects.ID, then ID.
        /// </summary>
        public static string GetAbsoluteName(string FieldName, DatabaseTypes DatabaseType)
        {
            //Distinct([AA].ID) as BB
            var s = FieldName;
            if (DatabaseType == DatabaseTypes.MsSql)
            {
                //[SubjectID] OR [dbo].[Subjects].[ID] AS [SubjectID]
                if (s.IndexOf("[") < 0)
                {
                    s = s.Replace("`", "");
                    s = s.Replace("`", "");
                }
            }
            else
            {
                //`DocNumber` OR `DocDraft.Number` AS `DocNumber`
                if (s.IndexOf("`") < 0)
                {
                    s = s.Replace("[", "");
                    s = s.Replace("]", "");
                }
            }


            //AliasName =*.SubjectID 
            if (s.IndexOf(".") >= 0)
            {
                s = s.Substring(s.LastIndexOf(".") + 1);
            }

            return s;
        }
    }


    /// <summary>
    /// Describes one column: Table and Name build the qualified select expression, and Alias names
    /// the output column.
    /// </summary>
    public class SearchFieldClass
    {
        public string Name;
        public string Alias;
        public string Table = "";
        public string Caption;
        public bool IsNumeric;
        public bool ShowInGrid;
        public bool ShowInControl;
        public bool IsInSearchCondition = false;
        public int ColWidth = 0;
        public bool IsImage = false;
        public string FormatString = "";

        /// <summary>
        /// Stays NoEdit with the shorter constructor, and only the longer one sets it.
        /// </summary>
        public Janus.Windows.GridEX.FilterEditType FilterType = Janus.Windows.GridEX.FilterEditType.NoEdit;


        public SearchFieldClass(string Table, string Name, string Alias, string Caption, bool IsNumeric, bool ShowInControl, bool ShowInGrid, bool IsInSearchCondition)
        {
            this.IsInSearchCondition = IsInSearchCondition;
            this.Table = Table;
            this.Name = Name;
            this.Alias = Alias;
            this.Caption = Caption;
            this.IsNumeric = IsNumeric;
            this.ShowInGrid = ShowInGrid;
            this.ShowInControl = ShowInControl;
        }

        public SearchFieldClass(string Table, string Name, string Alias, string Caption, bool IsNumeric, bool ShowInControl, bool ShowInGrid, bool IsInSearchCondition, Janus.Windows.GridEX.FilterEditType FilterType)
        {
            this.IsInSearchCondition = IsInSearchCondition;
            this.Table = Table;
            this.Name = Name;
            this.Alias = Alias;
            this.Caption = Caption;
            this.IsNumeric = IsNumeric;
            this.ShowInGrid = ShowInGrid;
            this.ShowInControl = ShowInControl;
            this.FilterType = FilterType;
        }
    }

}
