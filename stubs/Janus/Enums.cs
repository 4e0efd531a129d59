// Stand-in for the commercial Janus GridEX grid: its enumerations, holding the members the
// Commons code names (plus an "unset" first member where a style needs one).
namespace Janus.Windows.GridEX
{
    public enum ColumnType { Text, CheckBox, Image, UpDown, Chart, Button }

    public enum EditType { NoEdit, CheckBox }

    public enum ColumnBoundMode { Bound, Unbound }

    public enum ColumnAutoSizeMode { None }

    public enum AggregateFunction { None, Sum }

    public enum RowType { Record, FilterRow, TotalRow }

    public enum FilterEditType { NoEdit, TextBox, Combo }

    public enum ConditionOperator { Equal, NotEqual, Contains, EndsWith }

    public enum FilterConditionOperator { Equal, Contains }

    public enum FilterRowButtonStyle { ConditionOperatorDropDown }

    public enum FilterMode { None, Automatic }

    /// <summary>
    /// Holds only Default and True in this stub; the Janus InheritableBoolean also has False.
    /// </summary>
    public enum InheritableBoolean { Default, True }

    public enum TriState { Empty }

    public enum TextAlignment { Empty, Center }

    public enum ImageHorizontalAlignment { Empty, Center }

    public enum ImageVerticalAlignment { Empty, Center }

    public enum CheckBoxAlignment { Empty, Center }

    public enum CellToolTip { None, Expanded }

    public enum ButtonStyle { Automatic }

    public enum CellButtonDisplayMode { Always }

    public enum Appearance { Flat }

    public enum BackgroundGradientMode { Horizontal }

    public enum TotalRowPosition { BottomFixed }

    public enum VisualStyle { Office2007 }

    public enum Office2007ColorScheme { Custom }

    public enum TabKeyBehavior { NextCell, ColumnFirst }

    public enum EnterKeyBehavior { NextCell }

    public enum GroupMode { Collapsed }

    public enum GroupTotals { Always }

    public enum HideSelection { WhenFocusIn }
}
