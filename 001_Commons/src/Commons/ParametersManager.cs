/*
 * Builds a catalogue of general settings and keeps their current values in one static list that
 * every caller shares. GetParameterItem describes a single enum value: its data type, its choice
 * list or numeric range, its group, its display order and its default text. LoadParameters calls
 * it for every enum value, attaches any value stored in the browse_commonparameters table, and
 * sorts the list by Order. The typed getters and SetValue search that list one item at a time, so
 * LoadParameters must run first; until it does, the getters return "", false or -1 and SetValue
 * changes nothing. SaveParameters rewrites the whole table from the list and then copies the
 * report row count into ucPaging.PageSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Commons
{
    /// <summary>
    /// This class contains parameters list
    /// </summary>
    public class ParametersManager
    {
        /// <summary>
        /// the list of all parameter values
        /// </summary>
        public static List<GeneralParameterClass> Parameters = new List<GeneralParameterClass>();
        /// <summary>
        /// Returns the description item of a parameter
        /// </summary>
        /// <param name="db">Database using in actions</param>
        /// <param name="param">generaldataparameters item of the form based on</param>
        /// <returns>GeneralParameterClass</returns>
        public static GeneralParameterClass GetParameterItem(DBAccess db, GeneralParameters param)
        {
            // Each case builds a new GeneralParameterClass on every call, so a caller may change
            // the returned object without affecting later calls. Enum values with no case fall to
            // the default branch and get null. LoadParameters uses the result without a null
            // check, so every member of GeneralParameters needs a case here before the list can be
            // loaded.
            switch (param)
            {
                case GeneralParameters.FontsFlowdataEditorFont: // fonts
                    // The choice list is rebuilt from the fonts installed on the current machine
                    // each time this case runs. Value is the family's position in that collection
                    // plus one, so the first family gets 1. The Value a given family receives can
                    // therefore differ between machines, or after fonts are added. StringValue and
                    // Title both hold the family name itself.
                    System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
                    System.Drawing.FontFamily[] ffs = fonts.Families;
                    List<GeneralParemeterRangeItem> fl = new List<GeneralParemeterRangeItem>();
                    for (int i = 0; i < ffs.Length; i++)
                    {
                        string family = ffs[i].Name;
                        fl.Add(new GeneralParemeterRangeItem()
                        {
                            Value = i + 1,
                            StringValue = family,
                            Title = family
                        });
                    }
                    // The default is given as a family name, which matches an item's StringValue
                    // and Title rather than its numeric Value.
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = fl,
                        Hint = "",
                        Title = "FlowdataEditorFont",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 7,
                        DefaultValue = "Times New Roman"
                    };
                // For Amount parameters, MinAmount and MaxAmount describe the allowed range, here
                // 5 to 25 with default 9. Nothing in this file clamps a stored number to that
                // range, so GetIntValue returns whatever integer was saved.
                case GeneralParameters.Fontsize_flowdataeditorfontsize:  // fonts
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "?????? ?? ??????? ???? ?????? ???",
                        Title = "Fontsize_flowdataeditorfontsize",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 8,
                        DefaultValue = "9"
                    };
                // This is a separate enum member from the case above; the two names differ only in
                // capitalisation. It has its own Title, Order 9 and default 12, and both members
                // are loaded and saved independently.
                case GeneralParameters.FontSize_flowdataeditorfontsize:  // fonts
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "?????? ?? ??????? ???? ?????? ???",
                        Title = "Font Size flowdataeditorfontsize",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 9,
                        DefaultValue = "12"
                    };
                // This forms a pair with the next case, in the same way as the two size cases
                // above: the names differ only in capitalisation, but each is a distinct parameter
                // with its own Order (10 and 11) and its own default.
                case GeneralParameters.Fontsize_flowdataeditorfontTitle:  // fonts
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "",
                        Title = "Fontsize_flowdataeditorfontTitle",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 10,
                        DefaultValue = "26"
                    };
                case GeneralParameters.FontSize_flowdataeditorfontTitle:  // fonts
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "",
                        Title = "FontSize_flowdataeditorfontTitle",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 11,
                        DefaultValue = "5"
                    };
                // Six fixed style choices, numbered 0 to 5. The footer_ensign case builds the same
                // six titles and numbers again in its own list, so a change to one list has to be
                // repeated in the other to keep them aligned.
                case GeneralParameters.Style_flowdataeditorfontsize: // fonts
                    List<GeneralParemeterRangeItem> fsl = new List<GeneralParemeterRangeItem>();
                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 0,
                        Title = "???????"
                    });
                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 1,
                        Title = "??? ????? (bold)"
                    });
                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 2,
                        Title = "?? ?????(italic)"
                    });
                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 3,
                        Title = "bold and italic"
                    });

                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 4,
                        Title = "??? ?????"
                    });

                    fsl.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 5,
                        Title = "?? ????? ???? ????"
                    });
                    // The Order of 14 places this item after the font size items (7 to 13) once
                    // LoadParameters has sorted the list.
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = fsl,
                        Hint = "",
                        Title = "???? ???",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 14,
                        DefaultValue = "???????"
                    };

                // A second font-family list, built the same way as the FontsFlowdataEditorFont
                // case from a new InstalledFontCollection. Its Values are again positions plus
                // one, so the two lists agree with each other only while the installed fonts stay
                // the same.
                case GeneralParameters.fontfamily_flowdataeditorfontsize:  // fonts
                    System.Drawing.Text.InstalledFontCollection fonts2 = new System.Drawing.Text.InstalledFontCollection();
                    System.Drawing.FontFamily[] ffs2 = fonts2.Families;
                    List<GeneralParemeterRangeItem> fl2 = new List<GeneralParemeterRangeItem>();
                    for (int i = 0; i < ffs2.Length; i++)
                    {
                        string family = ffs2[i].Name;
                        fl2.Add(new GeneralParemeterRangeItem()
                        {
                            Value = i + 1,
                            StringValue = family,
                            Title = family
                        });
                    }
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = fl2,
                        Hint = "",
                        Title = "?????????/????? ???? ?????? ???",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 12,
                        DefaultValue = "Times New Roman"
                    };
                // An integer size limited by MinAmount 5 and MaxAmount 25, with default 12.
                // GetIntValue parses the stored text, or this default when nothing is stored.
                case GeneralParameters.fontsize_headereveryPage_fontfamily:  // fonts
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "?????? ?? ?????? ???",
                        Title = "??????? ???? ?????? ?? ??? ???? ??",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 13,
                        DefaultValue = "12"
                    };

                // These are the same six entries as in the Style_flowdataeditorfontsize case, held
                // in a separate list instance. The item uses Order 15.
                case GeneralParameters.footer_ensign: // fonts
                    List<GeneralParemeterRangeItem> fsl2 = new List<GeneralParemeterRangeItem>();
                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 0,
                        Title = "???????"
                    });
                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 1,
                        Title = "??? ????? (bold)"
                    });
                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 2,
                        Title = "?? ?????(italic)"
                    });
                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 3,
                        Title = "bold and italic"
                    });

                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 4,
                        Title = "??? ?????"
                    });

                    fsl2.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 5,
                        Title = "?? ????? ???? ????"
                    });
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = fsl2,
                        Hint = "",
                        Title = "???? ???",
                        Group = GeneralParemeterGroups.FontsPrintSetting,
                        Order = 15,
                        DefaultValue = "???????"
                    };
                #region ???????? ?????
                // TruthValue parameters keep their value as text. GetBoolValue trims it,
                // lower-cases it and looks it up in a fixed word list, so a default here reads as
                // true only if it is one of those words. As in the other TruthValue cases, Items
                // is an empty list.
                case GeneralParameters.Tether_Enabled:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "???? ???? ????? ?? ???? ???????? ?????? ??????? ???KB400??",
                        Title = "????? ??????????????ADSL  ",
                        Group = GeneralParemeterGroups.ADSLModemSetting,
                        Order = 3,
                        DefaultValue = "????"
                    };
                // Sorting in LoadParameters compares Order alone. With Order 2, this item ends up
                // before Tether_Enabled, which has Order 3, even though its case comes after it.
                case GeneralParameters.HomePhone_Tether:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "???? ???? ????? ?? ?????? ?????? ?????????? ???? ??????",
                        Title = "ADSL  ???? ????? ???? ????",
                        Group = GeneralParemeterGroups.ADSLModemSetting,
                        Order = 2,
                        DefaultValue = "?????"
                    };
                #endregion
                #region  ????????
                // Order 1 is shared with N3_Domain, FillListFromStartEnabled, DashboardFontNmae
                // and DataGridFontName. The sort looks only at Order and no case uses a lower
                // number, so these five items end up at the front of the list, mixed across their
                // groups.
                case GeneralParameters.One_Stuff_Existance_Row_Per_Page: // ???????? ?? ???? ?? ???? ????????
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "",
                        Group = GeneralParemeterGroups.StuffAvailabilityHandle,
                        Order = 1,
                        DefaultValue = "????"
                    };
                // VisibleToEdit is set to false here. LoadParameters and SaveParameters do not
                // read that flag, so this value is still loaded and saved like any other.
                case GeneralParameters.MessageAfterStuffRemove: //??????????? ???????????? ?? ???? ??? ????????? ??????                    
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = " Message after Product Existancce Item Delete    ",
                        Group = GeneralParemeterGroups.StuffAvailabilityHandle,
                        Order = 4,
                        DefaultValue = "?????",
                        VisibleToEdit = false
                    };
                case GeneralParameters.HideArticals:// ???????? ???????
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "???? ????? ????????? ??????? ?? ?????? ?????? ?????? ?????",
                        Title = "????? ?? ??????? ???????",
                        Group = GeneralParemeterGroups.StuffAvailabilityHandle,
                        Order = 2,
                        DefaultValue = "?????"
                    };
                // A yes/no setting in the StuffAvailabilityHandle group. GetBoolValue reads it
                // through the same word list as every other truth value.
                case GeneralParameters.NextQuantityOnBarcodeRead:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ??? ????? ?????? ??? ?? ???? ???????? ???? ??????? ???",
                        Title = "???????? ?? ?????? ?????/????? ??? ?????",
                        Group = GeneralParemeterGroups.StuffAvailabilityHandle,
                        Order = 5,
                        DefaultValue = "?????"
                    };
                // A datetime parameter with an empty default. Its text is read by
                // LoadStuffExistancePriceUpdateTime, which expects two numbers separated by an
                // underscore. While no value is stored, GetStringValue returns the empty default,
                // and that method then keeps date 1 and time 0.
                case GeneralParameters.Stuff_Existance_price_update_time:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.datetime,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "No Title",
                        Group = GeneralParemeterGroups.StuffAvailabilityHandle,
                        Order = 6,
                        DefaultValue = "",
                        VisibleToEdit = false
                    };
                #endregion
                #region ??????? ?????? N3 ?????

                // Str parameters are returned unchanged by GetStringValue. This case also sets
                // VisibleToEdit to true explicitly.
                case GeneralParameters.N3_Domain:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ???? ?? ??????? ????? ?????? ? ?? ?? / ??????? ??? ?",
                        Title = "??? ????/???????????",
                        Group = GeneralParemeterGroups.N3ServicesSetting,
                        Order = 1,
                        DefaultValue = "N3.Tamin.ir",
                        VisibleToEdit = true
                    };

                // The default is empty, so GetStringValue returns "" until a value is set through
                // SetValue or loaded from the table.
                case GeneralParameters.N3_Username:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ?? ??? ?????",
                        Title = "??? ??????/????????",
                        Group = GeneralParemeterGroups.N3ServicesSetting,
                        Order = 2,
                        DefaultValue = "",
                        VisibleTitle = true,
                        VisibleToEdit = true
                    };

                case GeneralParameters.N3_Password:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ?? ??? ?????",
                        Title = "???? ??????/????????",
                        Group = GeneralParemeterGroups.N3ServicesSetting,
                        Order = 3,
                        DefaultValue = "",
                        VisibleTitle = true,
                        VisibleToEdit = true
                    };

                case GeneralParameters.N3_ProduceGroupCode:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ?? ??? ?????",
                        Title = "??? ?????? ???????? / ????????",
                        Group = GeneralParemeterGroups.N3ServicesSetting,
                        Order = 4,
                        DefaultValue = "",
                        VisibleTitle = true,
                        VisibleToEdit = true
                    };
                #endregion
                #region ???????????? ???? ????
                // This parameter is declared as Items but has an empty Items list and a numeric
                // default. If read through GetIntValue with nothing stored, the default parses to
                // 10.
                case GeneralParameters.DataEntryEditingHandler_Unsaved_Changes_Remind:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "???? ????? ??????? ??????? ???? ?????? ? ? ????? ?????? ???? ???? ??? ?? ??????? ????? ???? ???? ???",
                        Title = "???????????? ??????? ???????????? ???? ???? ?? ???????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 13,
                        DefaultValue = "10"
                    };
                // This case and Aha_AdditionalLayout both use Order 4. The selection sort in
                // LoadParameters does not keep equal items in their original sequence, so their
                // relative position after loading need not follow enum order.
                case GeneralParameters.FlowDataEditorHandle_ExternalCoding: //???????? ?????
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ??? ????? ??? ???????? ??? ?????? ???",
                        Title = "???????? ?????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 4,
                        DefaultValue = "?????"
                    };
                case GeneralParameters.Aha_AdditionalLayout:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ?? ??? ?????? ??? ?? ?? ??????? ??? ?????? ???? ?????? ??? ?? ?????? ????",
                        Title = "????? ?????????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 4,
                        DefaultValue = "????"
                    };

                // VisibleToEdit is set to false, but the value still takes part in loading, saving
                // and GetBoolValue.
                case GeneralParameters.QuantityWarningEnabled:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "????? ???????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        VisibleToEdit = false,
                        Order = 6,
                        DefaultValue = "????"
                    };
                case GeneralParameters.AvailabilityWarningEnabled:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "????? ??????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        VisibleToEdit = false,
                        Order = 7,
                        DefaultValue = "????"
                    };
                case GeneralParameters.AutoSaveInterval:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ??? ???? ??? ???? ?? ????? ?????? ???? ???? ??? ?? ??????? ????? ???? ???? ????? ?? ?? ?? ????? ??? ?? ?????? ???? ????? ??",
                        Title = "????? ???? ?? ???? ????????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 8,
                        DefaultValue = "????"
                    };
                case GeneralParameters.FactorIssueJornalDescription1:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ??? ?? ???? ?? ????? ????? ?? ?? ?????????? ???? ??????.",
                        Title = "??? ???? ????? ???????? ??? ?????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 9,
                        DefaultValue = "????"
                    };

                // Unlike FactorIssueJornalDescription1, which is a truth value, this parameter is
                // declared as Items with an empty list. Its text default comes back unchanged
                // through GetStringValue.
                case GeneralParameters.FactorIssueJornalDescription2:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ??? ?? ???? ?? ????? ????? ?? ?? ?????????? ???? ??????.",
                        Title = "??? ???? ???? ?????? ???????? ??? ?????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 10,
                        DefaultValue = "???? ???"
                    };

                case GeneralParameters.PrintOptionsSetEnabled:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ??? ?????? ??? ?? ?? ??????? ?? ???? ?????? ???? ?????? ??? ?? ?????? ????",
                        Title = "?????? ????? ???",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        VisibleToEdit = false,
                        Order = 11,
                        DefaultValue = "????"
                    };
                case GeneralParameters.Fifo: // ???? ???(fifo ?? lifo) 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "???? ?? ???? ??? ???? ??????? ???? ?????? ???? ???? ?????? ???",
                        Title = "???? ???",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 12,
                        DefaultValue = "???"
                    };
                #endregion
                #region ??????? ????? ???? ??????
                // Three choices numbered 0 to 2; the second and third also carry a Description.
                // Order 25 is the highest used in this method, so after sorting this item is the
                // last one in the list.
                case GeneralParameters.StuffEntryFormVertical:
                    List<GeneralParemeterRangeItem> fsl33 = new List<GeneralParemeterRangeItem>();
                    fsl33.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 0,
                        Title = "???????"
                    });
                    fsl33.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 1,
                        Title = "????? ???? ??? ",
                        Description = "?? ???? ??? ?????? ????? ???? ???? ?????? ???"
                    });
                    fsl33.Add(new GeneralParemeterRangeItem()
                    {
                        Value = 2,
                        Title = "????? ???? ??? ?",
                        Description = "?? ???? ?????? ????? ???? ???? ?????? ???"
                    });
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Items,
                        Items = fsl33,
                        Hint = "??? ???? ???? ?? ??? ???? ? ????? ????? ?? ????? ?? ???? ???? ?? ???? ?? ?? ??? ?????? ????",
                        Title = "???? ???? ??????? ???????????",
                        Group = GeneralParemeterGroups.FlowDataEditorHandle,
                        Order = 25,
                        DefaultValue = "???????"
                    };
                #endregion
                #region ???? ??????? ?????
                // VisibleTitle is set to false for this tax setting, and again in the next case.
                case GeneralParameters.ViewInTaxWebsite: //  ???????? ?? ???? ??????? ??
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "??????? ???? ??? ?????? ??? ????",
                        Group = GeneralParemeterGroups.TaxSettings,
                        Order = 6,
                        DefaultValue = "????",
                        VisibleTitle = false
                    };
                case GeneralParameters.ShowTaxPageLinkOnForm: //??? ????? ?????? ???????? ???
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ????? ?? ?????? ?? ????? ???? ??? (    www.tax.gov.ir    ) ????? ??? ???",
                        Title = "??? ??????? ??? ?? ????? ???? ??? ????",
                        Group = GeneralParemeterGroups.TaxSettings,
                        Order = 7,
                        DefaultValue = "????",
                        VisibleTitle = false
                    };
                case GeneralParameters.InformTaxFormSave: // Send Tax Invoice if Form is Saved // ???? ??????? ?? ??? ?? ?? ???? ???? ??????
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "??? ???? ??? ?? ???? ?? ????? ????? ?? ?? ?????????? ???? ?????? ?? ??? ???? ?? ??? ?????? ????",
                        Title = "??? ??? ?? ??? ????? ???? ?????",
                        Group = GeneralParemeterGroups.TaxSettings,
                        Order = 13,
                        DefaultValue = "????"
                    };
                #endregion
                #region ????? ???? ????? ??? ?????? ?????
                // A truth value in the FlowdataPrintSetting group. The row limit it works with is
                // the separate StuffCountPrintRowLimit parameter that follows.
                case GeneralParameters.PrintInPagesEnabled: // Print on page if Stuff Count is more than defined value
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = " ????? ?? ???? ??? ???? ?????? ?? ?? ????? ???? ??? ???",
                        Group = GeneralParemeterGroups.FlowdataPrintSetting,
                        Order = 3,
                        DefaultValue = "????"
                    };
                // A row count limited to the range 1 to 20, with default 5. As with other Amount
                // parameters, the range is not enforced in this file.
                case GeneralParameters.StuffCountPrintRowLimit: //  set number of row if print more than 1 page 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 1,
                        MaxAmount = 20,
                        Hint = "?? ???? ??????? ?? ?????? ??? ?? ??????? ??? ????? ?? ??? ???? ??? ???",
                        Title = "????? ????? ???? ???? ?????? ?? ?? ???? ??? ????",
                        Group = GeneralParemeterGroups.FlowdataPrintSetting,
                        Order = 4,
                        DefaultValue = "5"
                    };
                #endregion
                #region ???? ??? ?????? ?? ???? ??????? ?????
                case GeneralParameters.FillListFromStartEnabled: // ???
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "???? ?? ??? ??? ???? ???? ??????",
                        Group = GeneralParemeterGroups.FillListFromStart,
                        Order = 1,
                        DefaultValue = "????"
                    };
                // This case and the next share the range 1 to 20 and the default 4. They differ in
                // Order, 2 and 3.
                case GeneralParameters.NumberOfListRowsToInterchange: // ????? ????? 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        MinAmount = 1,
                        MaxAmount = 20,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "????? ????? ???",
                        Group = GeneralParemeterGroups.FillListFromStart,
                        Order = 2,
                        DefaultValue = "4"
                    };
                case GeneralParameters.NumberOfGoalRowsToInterchange: // ????? ?? 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        MinAmount = 1,
                        MaxAmount = 20,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "????? ?? ???",
                        Group = GeneralParemeterGroups.FillListFromStart,
                        Order = 3,
                        DefaultValue = "4"
                    };
                // The Title is empty and VisibleToEdit is false. The value is still read through
                // GetBoolValue like the others.
                case GeneralParameters.ShowNotExistancedStuff:// Show Non Existance 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "",
                        Group = GeneralParemeterGroups.FillListFromStart,
                        VisibleToEdit = false,
                        Order = 5,
                        DefaultValue = "????"
                    };
                #endregion
                #region ??????? ????? ??? ?????
                case GeneralParameters.ADSL_FormPrintAutomatic:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ????? ???? ????? ???? ??? ???? ?? ????? ???",
                        Title = "??? ?????? ??? ??? ?? ???????? Adsl",
                        Group = GeneralParemeterGroups.General,
                        Order = 14,
                        DefaultValue = "????"
                    };
                #endregion
                #region ???????? ??????? ??? ?????
                // The barcode print group uses Orders 3, 5, 7, 8, 9 and 10. Because sorting is
                // global, items from other groups with the same numbers end up interleaved with
                // them.
                case GeneralParameters.PrintToPrinter1: //????? ?? ???? 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ????? ???? ??? ?? ???? ?? ????? ???",
                        Title = " ????? ?? ???? ???????? ???? ??? ",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 3,
                        DefaultValue = "????"
                    };
                case GeneralParameters.PriceChangeEnabled://??????????????????                 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ?? ? ???? ????????  ?? ????? ???? ???",
                        Title = "???? ?????? ????????? ????",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 7,
                        DefaultValue = "????"
                    };
                case GeneralParameters.ForAssemble: //?????? ?? ??? 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ?? ? ???? ???????? ???? ??????? ??? ??? ?????? ??? ???? ????? ???",
                        Title = "??? ?????? ?????",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 8,
                        DefaultValue = "????"
                    };
                case GeneralParameters.PrintToPrinter2: // ????? ?? ???? ??? 2
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ????? ???? ?? ? ??? ?? ?? ???? ?? ????? ???",
                        Title = " ????? ?? ???? ???????? ???? ??? 2 ",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 5,
                        DefaultValue = "????"
                    };
                case GeneralParameters.IsPrintPriceLagal: //???? ??????? ??????? ???                 
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "?????? ????",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 9,
                        DefaultValue = "????"
                    };
                case GeneralParameters.CommaPricePrintSetting: //?????? ??? ????? ??? ???? ???? ???            
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.TruthValue,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "?? ???? ???? ??? ???? ?? ???? ????? ??? ?? ??? ??? ???? ????? ??????",
                        Title = "?????? ??? ??? ?????? ??? ???? ????",
                        Group = GeneralParemeterGroups.StuffBarcodePrintSetting,
                        Order = 10,
                        DefaultValue = "????"
                    };
                #endregion
                // Unlike the font-family cases above, this is a free-text Str. The name is not
                // checked against the installed fonts, so any text is accepted.
                case GeneralParameters.DashboardFontNmae:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "نام قلم داشبورد",
                        Group = GeneralParemeterGroups.Reports,
                        Order = 1,
                        DefaultValue = "Tahoma"
                    };
                case GeneralParameters.ReportFontName:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "نام قلم گزارش ها",
                        Group = GeneralParemeterGroups.Reports,
                        Order = 2,
                        DefaultValue = "Tahoma"
                    };
                // SaveParameters reads this value back after every save to set ucPaging.PageSize.
                // It is capped at 20 there, which matches MaxAmount here.
                case GeneralParameters.StuffCountPerReport:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 1,
                        MaxAmount = 20,
                        Hint = "",
                        Title = "تعداد ردیف هر صفحه گزارش",
                        Group = GeneralParemeterGroups.Reports,
                        Order = 3,
                        DefaultValue = "10"
                    };
                // This parameter belongs to the General group with Order 1. The sort therefore
                // places it among the other Order 1 items at the head of the list.
                case GeneralParameters.DataGridFontName:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Str,
                        Items = new List<GeneralParemeterRangeItem>(),
                        Hint = "",
                        Title = "نام قلم جدول ها",
                        Group = GeneralParemeterGroups.General,
                        Order = 1,
                        DefaultValue = "Tahoma"
                    };
                case GeneralParameters.DataGridFontSize:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 5,
                        MaxAmount = 25,
                        Hint = "",
                        Title = "اندازه قلم جدول ها",
                        Group = GeneralParemeterGroups.General,
                        Order = 2,
                        DefaultValue = "9"
                    };
                // An integer limited to the range 1 to 20, with default 10. GetIntValue returns it
                // after parsing the stored text, or this default when nothing usable is stored.
                case GeneralParameters.MaxRowsCount:
                    return new GeneralParameterClass()
                    {
                        Parameter = param,
                        DataType = GeneralParemeterDataTypes.Amount,
                        Items = new List<GeneralParemeterRangeItem>(),
                        MinAmount = 1,
                        MaxAmount = 20,
                        Hint = "",
                        Title = "تعداد ردیف هر صفحه فهرست",
                        Group = GeneralParemeterGroups.General,
                        Order = 3,
                        DefaultValue = "10"
                    };
                // Reached for any enum value without a case. The null result is not accepted by
                // LoadParameters, which uses the item immediately.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Loads general parameters and their stored values from the back-end database
        /// </summary>
        public static void LoadParameters(DBAccess db)
        {
            // Clearing first means a second call rebuilds the list instead of adding duplicates.
            // Any value changed through SetValue but not yet saved is lost.
            Parameters.Clear();
            // The data access object is reset before its table name is set. The rows it returns
            // each provide a Parameter number and a Value column, which the loop below reads.
            db.ResetDB();
            db.TableName = "browse_commonparameters";
            DataTable dt = db.LoadRecords();
            // Enum.GetValues yields each defined value of GeneralParameters in ascending numeric
            // order. Every value gets a catalogue item, whether or not a row is stored for it.
            foreach (var param in Enum.GetValues(typeof(GeneralParameters)))
            {
                GeneralParameterClass item = GetParameterItem(db, (GeneralParameters)param);
                // Starting from null means GetStringValue falls back to DefaultValue for any
                // parameter that has no matching row.
                item.value = null;
                Parameters.Add(item);
                // Every row is scanned again for every enum value, so the work grows with enum
                // size times row count. The first matching row wins, and rows whose number matches
                // no enum value are never used.
                foreach (DataRow item2 in dt.Rows)
                {
                    // The Parameter column is read through its text form. A non-numeric entry
                    // makes Convert.ToInt32 throw a FormatException, which ends the load with the
                    // list only partly filled.
                    GeneralParameters _Parameter = (GeneralParameters)Convert.ToInt32(item2["Parameter"].ToString());
                    if (_Parameter == (GeneralParameters)param)
                    {
                        // A NULL column is a DBNull, whose ToString gives "", and SaveParameters
                        // writes null values as ''. Either way, the item ends up with "" rather
                        // than null. GetStringValue then returns "", while the typed getters fall
                        // back to DefaultValue.
                        item.value = item2["Value"].ToString();
                        break;
                    }
                }
            }
            // Selection sort by Order, ascending, which takes about n squared comparisons.
            // Example: Orders [3, 1, 2] become [1, 3, 2] on the first pass (index 1 swapped to the
            // front), then [1, 2, 3] on the second. Swaps can move equal Orders past each other,
            // so ties are not kept in enum order.
            for (int i = 0; i < Parameters.Count - 1; i++)
            {
                int min = i;
                for (int j = i + 1; j < Parameters.Count; j++)
                {
                    // The strict less-than keeps the earliest of equal minimums as min, but the
                    // swap that follows can still reorder items with equal Order.
                    if (Parameters[j].Order < Parameters[min].Order)
                    {
                        min = j;
                    }
                }
                if (min != i)
                {
                    GeneralParameterClass t = Parameters[i];
                    Parameters[i] = Parameters[min];
                    Parameters[min] = t;
                }
            }
        }
        /// <summary>
        /// Returns the value of some parameter.
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>the value</returns>
        public static string GetStringValue(GeneralParameters param)
        {
            // A linear search of the loaded list. Before LoadParameters has run the list is empty,
            // so this falls through to "" rather than to any DefaultValue.
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    // Only null falls back to the default here. A stored empty string is returned
                    // as it is, unlike in the typed getters below, which treat "" like a missing
                    // value.
                    if (item.value != null)
                        return item.value;
                    else
                        return item.DefaultValue;
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the value of some parameter as bool. It checks some special words for true.
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>the value</returns>
        public static bool GetBoolValue(GeneralParameters param)
        {
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    // Null and empty stored values both fall back to DefaultValue. Whichever text
                    // is chosen is trimmed and lower-cased before the lookup.
                    string val = "";
                    if (item.value != null)
                    {
                        if (item.value.Equals(""))
                            val = item.DefaultValue.Trim().ToLower();
                        else
                            val = item.value.Trim().ToLower();
                    }
                    else
                        val = item.DefaultValue.Trim().ToLower();
                    List<string> ls = new List<string>();
                    // A match is an exact comparison against this fixed list after trimming and
                    // lower-casing. For example, "True " becomes "true" and gives true, while "y",
                    // "2" or "enabled" give false.
                    ls.AddRange(new string[] { "1", "true", "yes", "on", "????", "?????", "???", "????", "?????", "???", "??", "??" });
                    return ls.Contains(val);
                }
            }
            // A parameter that is not in the list, for example before loading, reads as false.
            return false;
        }
        /// <summary>
        /// Returns the value of some parameter as int
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>the value</returns>
        public static int GetIntValue(GeneralParameters param)
        {
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    string val = "";
                    // Same fallback as GetBoolValue: null or "" uses DefaultValue, and the text is
                    // trimmed first.
                    if (item.value != null)
                    {
                        if (item.value.Equals(""))
                            val = item.DefaultValue.Trim().ToLower();
                        else
                            val = item.value.Trim().ToLower();
                    }
                    else
                        val = item.DefaultValue.Trim().ToLower();
                    // Text that does not parse returns -1, the same sentinel used when the
                    // parameter is missing from the list. A caller therefore cannot tell a stored
                    // -1 from a bad or absent value. For example, " 12 " gives 12, while "12.5"
                    // gives -1 because integer parsing rejects a decimal point.
                    int res = -1;
                    if (int.TryParse(val, out res))
                        return res;
                    else
                        return -1;
                }
            }
            // The parameter was not found in the list, which includes every call made before
            // loading.
            return -1;
        }
        /// <summary>
        /// Returns the value of some parameter as long
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>the value</returns>
        public static long GetLongValue(GeneralParameters param)
        {
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    string val = "";
                    if (item.value != null)
                    {
                        if (item.value.Equals(""))
                            val = item.DefaultValue.Trim().ToLower();
                        else
                            val = item.value.Trim().ToLower();
                    }
                    else
                        val = item.DefaultValue.Trim().ToLower();
                    // This is the same parsing as GetIntValue but over the long range. For
                    // example, "3000000000" parses here, while GetIntValue returns -1 for it.
                    long res = -1;
                    if (long.TryParse(val, out res))
                        return res;
                    else
                        return -1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the value of some parameter as decimal
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>the value</returns>
        public static decimal GetDecimalValue(GeneralParameters param)
        {
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    string val = "";
                    if (item.value != null)
                    {
                        if (item.value.Equals(""))
                            val = item.DefaultValue.Trim().ToLower();
                        else
                            val = item.value.Trim().ToLower();
                    }
                    else
                        val = item.DefaultValue.Trim().ToLower();
                    // decimal.TryParse uses the current culture's decimal separator. The same
                    // stored text, such as "12.5", can parse in one culture and fall back to -1 in
                    // another.
                    decimal res = -1;
                    if (decimal.TryParse(val, out res))
                        return res;
                    else
                        return -1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Sets the value of some parameter in the list.
        /// </summary>
        /// <param name="param">Parameter</param>
        /// <param name="Value">Value</param>
        public static void SetValue(GeneralParameters param, string Value)
        {
            // Changes only the in-memory list, at the first item with a matching Parameter;
            // SaveParameters is needed to persist it. If the parameter is not in the list, for
            // example before loading, nothing happens. The value is not checked against DataType,
            // Items or the numeric range, and null makes later reads fall back to DefaultValue.
            foreach (GeneralParameterClass item in Parameters)
            {
                if (item.Parameter == param)
                {
                    item.value = Value;
                    break;
                }
            }
        }        
        /// <summary>
        /// Saves all values of the list of parameters to back-end database
        /// </summary>
        public static void SaveParameters(DBAccess db)
        {
            db.ResetDB();
            db.TableName = "browse_commonparameters";
            // Existing rows are deleted first, although the script below also drops and recreates
            // the whole table before inserting.
            db.Delete();                

            // The script starts with a drop and create. Parameter is the primary key, so each enum
            // number can occupy only one row, and Value holds up to 500 characters.
            string sql = @"DROP TABLE IF EXISTS `browse_commonparameters`;

CREATE TABLE `browse_commonparameters` (
  `Parameter` int(11) NOT NULL DEFAULT '0',
  `Value` varchar(500) DEFAULT NULL,
  PRIMARY KEY (`Parameter`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
            // vals is empty for the first INSERT because the CREATE statement already ends with a
            // semicolon. Every later INSERT is preceded by one. With two items the tail reads
            // "...CHARSET=utf8;INSERT ... VALUES (5,'a');INSERT ... VALUES (7,'')".
            string vals = "";
            foreach (GeneralParameterClass item in Parameters)
            {
                // The text is escaped with MySqlHelper.EscapeString before it is placed inside the
                // quoted literal. A null value is written as an empty string, so after the next
                // load that parameter reads as "" rather than null.
                string safeValue = item.value == null ? "" : MySqlHelper.EscapeString(item.value);
                sql += vals + "INSERT INTO `browse_commonparameters` VALUES (" + ((int)item.Parameter).ToString() + ",'" + safeValue + "')";
                vals = ";";
            }
            db.ResetDB();
            // The drop, the create and all the inserts go to the database together in this single
            // RunSQL call.
            int res = db.RunSQL(sql);
            // The page size is refreshed from StuffCountPerReport after every save and capped at
            // 20. Values below 1 are not raised, so a missing or unparsable setting passes its -1
            // straight through.
            ucPaging.PageSize = GetIntValue(GeneralParameters.StuffCountPerReport);
            if (ucPaging.PageSize > 20)
                ucPaging.PageSize = 20;
        }

        /// <summary>
        /// Returns two integers through its ref arguments. Both are set to 1 and 0 first, so every
        /// early return leaves those defaults in place.
        /// </summary>
        public static void LoadStuffExistancePriceUpdateTime(ref int date,ref int time)
        {
            date = 1;
            time = 0;
            string _s = GetStringValue(GeneralParameters.Stuff_Existance_price_update_time);
            // Text shorter than 10 characters is ignored. For example, "1234_5678" has 9
            // characters and returns the defaults even though it contains an underscore. The empty
            // default of the parameter also ends here.
            if (_s.Length < 10)
                return;
            if (!_s.Contains("_"))
                return;
            // The first two underscore-separated tokens become date and time through
            // Convert.ToInt32. A non-numeric token throws a FormatException instead of keeping the
            // defaults.
            StringTokenizer st = new StringTokenizer(_s, "_");
            date = Convert.ToInt32(st.next());
            time = Convert.ToInt32(st.next());
        }
    }
}
