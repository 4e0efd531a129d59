/*
 * Holds how one field is shown in a checklist grid: name, caption, grid visibility, column width
 * and format string. The constructor overwrites all five values.
 */
using System;

namespace Commons 
{
   public class CheckListFieldClass 
   {
      public String Name;
      public String Caption;
      public Boolean ShowInGrid;
      public int ColWidth = 0;
      public String FormatString = "";

      public CheckListFieldClass(String Name, String Caption, Boolean ShowInGrid, int ColWidth, String FormatString) 
      {
         this.Name = Name;
         this.Caption = Caption;
         this.ShowInGrid = ShowInGrid;
         this.ColWidth = ColWidth;
         this.FormatString = FormatString;
      }
   }
}
