/*
 * Builds the application's menu tree from the software parts enabled for the office, filters that
 * tree into favourites and per-user role menus, and writes favourites and keyboard shortcuts to
 * the database. GetAllMenus reads and decrypts the parts string through GetSotfwareParts. It then
 * adds a three-level tree of MenuClass nodes for each part found in that string, always appends
 * Tools and Help, and numbers every node. GetFavoriteMenus and GetUserRoleMenusToCreate both
 * rebuild that full tree and prune it against keys read from the database, which are stored
 * without the "mnu" prefix and get it added before matching; HasAccess searches the pruned role
 * tree. AddTopMenu turns a top-level node into a ToolStrip button using the constructor's
 * ResourceManager and the shared static colours, and the remaining methods run INSERT or DELETE
 * statements built around the current user's ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace Commons
{
    /// <summary>
    /// Every public method except the static ContainSoftwarePart rebuilds the tree from the
    /// database on each call, so results are never cached between calls and each call costs at
    /// least one query.
    /// </summary>
    public class MenuManager
    {
        /// <summary>
        /// AddTopMenu looks up button images in this manager by the node's Image name, so it must
        /// be set, normally through the constructor, before any top menu with a non-empty Image is
        /// added.
        /// </summary>
        public ResourceManager Resources = null;
        /// <summary>
        /// Numbering bases used at the end of GetAllMenus: top menus count up from MenuIndex in
        /// steps of TopMenuIndex, second-level nodes start at SubMenuIndex with steps of
        /// SubMenuIndexGap, and third-level nodes start at SoftwareIndex with the same gap.
        /// </summary>
        int MenuIndex = 0, SoftwareIndex = 10000, TopMenuIndex = 1, SubMenuIndex = 100, SubMenuIndexGap = 10, subMenu2Gap = 100000;

        /// <summary>
        /// Stores the resource manager that AddTopMenu later uses to load button images; no
        /// database work happens here.
        /// </summary>
        public MenuManager(ResourceManager Resources)
        {
            this.Resources = Resources;
        }
        /// <summary>
        /// These four colours are static, so they are shared by every MenuManager; AddTopMenu reads
        /// them when it creates a button, so changing them affects only buttons created afterwards.
        /// </summary>
        public static Color TopMenuTextColor = Color.Black;
        public static Color TopMenuBackgroundColor = Color.AliceBlue;
        public static Color TopMenuSelectedTextColor = Color.White;
        public static Color TopMenuSelectedBackgroundColor = Color.CornflowerBlue;

        /// <summary>
        /// Answers whether one named part is enabled by decrypting the office's parts field on its
        /// own connection, the same way GetSotfwareParts does, and testing the result with a
        /// case-sensitive substring match.
        /// </summary>
        public static bool ContainSoftwarePart(string part)
        {
            // The same literal is used in GetSotfwareParts; both methods must keep it identical or
            // they will decrypt the field differently.
            string pwd = "SOFTWARE_PARTS_KEY";
            // Opens its own connection rather than taking one from the caller, and closes it after
            // the single read.
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.KeepConnection = true;
            db.ResetDB();
            db.TableName = CommonsCF.TblOffice;
            string Parts = "";
            try
            {
                // The key is the literal followed by the current office ID, so the field can only
                // be decrypted under the office that wrote it; a decryption failure throws and
                // moves to the catch.
                Parts = Functions.Decrypt(db.GetValueAsString(CommonsCF.FldSoftwareParts), pwd + CommonsCF.Setting.OfficeId.ToString());
            }
            catch
            {
                // The fallback that decrypts with the bare literal runs only when SofwareVersion
                // is exactly zero; in every other case a failed decryption leaves Parts empty.
                if (Functions.SofwareVersion == 0)
                {
                    Parts = Functions.Decrypt(db.GetValueAsString(CommonsCF.FldSoftwareParts), pwd);
                }
            }

            // The connection is closed before the test, so the substring check itself needs no
            // database.
            db.DisConnect();

            // With an empty Parts string this returns false for any non-empty part, so a
            // decryption failure outside version zero disables the part.
            return Parts.Contains(part);
        }
        /// <summary>
        /// Reads the encrypted parts field from the office table on the caller's connection and
        /// returns it decrypted, or an empty string when decryption fails and the version fallback
        /// does not apply; it does not close the connection.
        /// </summary>
        public string GetSotfwareParts(DBAccess db)
        {
            string pwd = "SOFTWARE_PARTS_KEY";
            
            // Resets the connection's query state before targeting the office table, so any table,
            // condition or order left by the caller is discarded.
            db.ResetDB();
            db.TableName = CommonsCF.TblOffice;
            
            string Parts = "";
            try
            {
                // First attempt: the key combines the literal with the current office ID.
                Parts = Functions.Decrypt(db.GetValueAsString(CommonsCF.FldSoftwareParts), pwd + CommonsCF.Setting.OfficeId.ToString());
            }
            catch
            {
                // The fallback here accepts any version less than or equal to zero, and a failure
                // inside this second Decrypt is not caught and propagates to the caller.
                if (Functions.SofwareVersion <= 0)
                {
                    Parts = Functions.Decrypt(db.GetValueAsString(CommonsCF.FldSoftwareParts), pwd);
                }
            }
            // An empty result makes GetAllMenus skip every module block, leaving only Tools and
            // Help.
            return Parts;
        }

        /// <summary>
        /// Builds the complete menu tree for the enabled parts. Top-level nodes are added in the
        /// order of the checks below, each holding second-level groups, which in turn hold the
        /// third-level entries that screens and access rights key on. The same key can appear more
        /// than once in the tree, in several modules or twice within one group, and each such node
        /// is handled separately by the filters further down.
        /// </summary>
        public List<MenuClass> GetAllMenus()
        {
            // The table set here is immediately reset by GetSotfwareParts, which sets the office
            // table again itself.
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.KeepConnection = true;
            db.ResetDB();
            db.TableName = CommonsCF.TblOffice;

            // The connection is closed right after the parts are read; everything below builds
            // objects in memory only.
            string Parts = GetSotfwareParts(db);
            db.DisConnect();

            List<MenuClass> Menus = new List<MenuClass>();
            // These three variables are reused for each block, so a block must add its node to its
            // parent immediately after creating it.
            MenuClass Cat, item, subItem;
            // Each module test is a case-sensitive substring search in the decrypted string, so
            // "accounting" and "LMS" must appear in exactly that case to enable their menus.
            if (Parts.Contains("accounting"))
            {
                Cat = new MenuClass("mnuAccounting", "Accounting", "A");
                item = new MenuClass("mnuSetting", "Settings");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuChartOfAccount", "Chart Of Accounts", "c");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuVoucherType", "Voucher Types", "t");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCostCenter", "Cost Centers", "C");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuForm", "Forms");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCurrency", "Currencies", "u");
                item.SubMenus.Add(subItem);
                // A node with an empty key can never match a favourite or an allowed menu, because
                // those keys all start with "mnu".
                subItem = new MenuClass("", "Interest/Commission Types");
                item.SubMenus.Add(subItem);
                // mnuSetting appears twice in this group and again in the tuition Statement group,
                // so a favourite or access right for that key matches all of those nodes.
                subItem = new MenuClass("mnuSetting", "Default Settings");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuEmiratesCenter", "Emirates Center", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuAccountTemplate", "Account Template", "t");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuAccountTemplateCopy", "Account Template Copy", "c");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuExistingDatabaseConverter", "Existing Database Converter", "E");
                item.SubMenus.Add(subItem);

                // Each New/Edit pair below shares one key, so access rights and favourites cannot
                // tell the two entries apart.
                item = new MenuClass("", "Accounting Vouchers");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuJournalVoucher", "Journal Voucher New", "J");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuJournalVoucher", "Journal Voucher Edit", "J");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuRECWithoutChequePrepration", "REC Without Cheque Preparation", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuRECWithCheque", "REC With Cheque", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCashReceiptVoucher", "Cash Receipt Voucher New", "R");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCashReceiptVoucher", "Cash Receipt Voucher Edit", "R");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPAYWithoutChequePrepration", "PAY Without Cheque Preparation", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPAYWithCheque", "PAY With Cheque", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCashPaymentVoucher", "Cash Payment Voucher New", "P");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuCashPaymentVoucher", "Cash Payment Voucher Edit", "P");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuContraVoucher", "Contra Voucher New", "n");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuContraVoucher", "Contra Voucher Edit", "n");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuOpeningEntry", "Opening Entry", "O");
                item.SubMenus.Add(subItem);
                // Groups like this one have an empty key, so only their third-level children can
                // be granted; GetUserRoleMenusToCreate copies the group only when one of them is
                // allowed.
                item = new MenuClass("", "Accounting Voucher Listing");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuVouchersListingPerTypeO", "Vouchers Listing PerType O", "o");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuVouchersListingPerTypeN", "Vouchers Listing PerType N", "t");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuJournal", "Journal", "J");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuLedger", "Ledger", "L");
                item.SubMenus.Add(subItem);

                item = new MenuClass("mnuAccount", "Accounts");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuBanks", "Banks");
                item.SubMenus.Add(subItem);

                // These HR entries sit under the accounting part, so they appear only when
                // "accounting" is enabled, separately from the employee and hrmanager menus below.
                item = new MenuClass("", "HR");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuAttendance", "Attendance", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuAttendanceReport", "Attendance Report", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPayroll", "Payroll", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPayslip", "Payslips", "");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuWPS", "WPS", "W");
                item.SubMenus.Add(subItem);

                Menus.Add(Cat);
            }
            // The Re-admission group repeats several keys from New Admission, such as mnuAcademic
            // and mnuPersonal, and mnuAcademic is reused again in the employee menus.
            if (Parts.Contains("student"))
            {
                Cat = new MenuClass("mnuStudent", "Student", "");
                item = new MenuClass("mnuNewAdmission", "New Admission");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuAcademic", "Academic", "A");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPersonal", "Personal", "P");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuGuardian", "Guardian", "G");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuUPLOADImage", "Images", "I");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuDocuments", "Documents", "D");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuObservation", "Observation", "O");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuConcessionAndScholarship", "Concession And Scholarship", "C");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuSetupConcessionAndScholarship", "Setup Concession And Scholarship");
                item.SubMenus.Add(subItem);

                item = new MenuClass("mnuReAdmission", "Re-admission");
                Cat.SubMenus.Add(item);
                subItem = new MenuClass("mnuAcademic", "Academic", "A");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuPersonal", "Personal", "P");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuGuardian", "Guardian", "G");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuDocuments", "Documents", "D");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuObservation", "Observation", "O");
                item.SubMenus.Add(subItem);
                subItem = new MenuClass("mnuSetupConcessionAndScholarship", "Setup Concession And Scholarship");
                item.SubMenus.Add(subItem);

                // These second-level entries have no children, and GetUserRoleMenusToCreate only
                // copies second-level nodes that have at least one allowed child, so they never
                // appear in a role menu.
                item = new MenuClass("mnuStudentsListing", "Students Listing");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuUpgradation", "Upgradation");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuPromoteStudents", "Students Promotion");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuAbsent", "Absent");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuTerminate", "Terminate");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuWithdrawal", "Withdrawal");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuReturnFee", "Return Fee");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuTransferCertificate", "Transfer Certificate", "T");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuShowStudent", "Show Student");
                Cat.SubMenus.Add(item);
                item = new MenuClass("mnuMassPromote", "Mass Promote");
                Cat.SubMenus.Add(item);

                Menus.Add(Cat);
            }

            // The tuition block builds seven second-level groups; mnuPaymentPlan and mnuCollection
            // each appear twice inside it, once as a group or item in one place and again
            // elsewhere.
            if (Parts.Contains("tuition"))
            {
                Cat = new MenuClass("mnuTuition", "Tuition");
                item = new MenuClass("mnuSetup", "Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuTuitionFeeMaster", "Tuition Fee Master"));
                item.SubMenus.Add(new MenuClass("mnuSpecialClass", "Special Class"));
                item.SubMenus.Add(new MenuClass("mnuRevenuesNew", "Revenues New"));
                item.SubMenus.Add(new MenuClass("mnuRevenuesEdit", "Revenues Edit"));
                item.SubMenus.Add(new MenuClass("mnuCardMaster", "Card Master"));
                item.SubMenus.Add(new MenuClass("mnuCardTypes", "Card Types"));
                item.SubMenus.Add(new MenuClass("mnuPaymentPlan", "Payment Plan"));
                item.SubMenus.Add(new MenuClass("mnuWaiverCriteria", "Waiver Criteria"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemHead", "Stationary Item Head"));
                item.SubMenus.Add(new MenuClass("mnuRevenueGroup", "Revenue Group"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItem", "Stationary Item"));
                item.SubMenus.Add(new MenuClass("mnuLatePayment", "Late Payment"));
                item.SubMenus.Add(new MenuClass("mnuSiblingDiscount", "Sibling Discount"));
                item.SubMenus.Add(new MenuClass("mnuStudentTransportation", "Student Transportation"));
                item.SubMenus.Add(new MenuClass("mnuStudentHostel", "Student Hostel"));
                item.SubMenus.Add(new MenuClass("mnuATDC", "ATDC"));
                item.SubMenus.Add(new MenuClass("mnuStudentWiseATDC", "Student Wise ATDC"));
                item.SubMenus.Add(new MenuClass("mnuReadmissionCharges", "Readmission Charges"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemsTransfer", "Stationary Items Transfer"));
                item.SubMenus.Add(new MenuClass("mnuQuotes", "Quotes"));
                item.SubMenus.Add(new MenuClass("mnuSecurityDepositRevenue", "Security Deposit Revenue"));
                item.SubMenus.Add(new MenuClass("mnuSecurityDepositCollectNew", "Security Deposit Collect New"));
                item.SubMenus.Add(new MenuClass("mnuSecurityDepositCollectEdit", "Security Deposit Collect Edit"));

                // Captions may carry text in more than one script; they are used as display text
                // only and never compared.
                item = new MenuClass("mnuIssueInstitution", "Issue & Institution /  عطاء و العبد");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuFeeSet", "Fee Set"));
                item.SubMenus.Add(new MenuClass("mnuCollection", "Collection"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfFeeByFeeSet", "Statement Of Fee By Fee Set"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfFeeByStudent", "Statement Of Fee By Student"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfFeeSingleClickBySection", "Statement Of Fee Single Click By Section"));
                item.SubMenus.Add(new MenuClass("mnuFeeTransfer", "Fee Transfer"));
                item.SubMenus.Add(new MenuClass("mnuConcession", "Concession"));
                item.SubMenus.Add(new MenuClass("mnuWaiver", "Waiver"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemIssue", "Stationary Item Issue"));
                item.SubMenus.Add(new MenuClass("mnuTransportationOptIn", "Transportation Opt In"));
                item.SubMenus.Add(new MenuClass("mnuTransportationOptOut", "Transportation Opt Out"));
                item.SubMenus.Add(new MenuClass("mnuHostelOptIn", "Hostel Opt In"));
                item.SubMenus.Add(new MenuClass("mnuHostelOptOut", "Hostel Opt Out"));
                item.SubMenus.Add(new MenuClass("mnuBusReferenceCreaditDebit", "Bus Reference Creadit Debit"));
                item.SubMenus.Add(new MenuClass("mnuPreferenceLetter", "Preference Letter"));
                item.SubMenus.Add(new MenuClass("mnuPreferenceLetterApplication", "Preference Letter Application"));

                item = new MenuClass("mnuAdmissionFee", "Admission Fee");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuAdmissionFeeRevenue", "Admission Fee Revenue"));
                item.SubMenus.Add(new MenuClass("mnuAdmissionFeeCollection", "Admission Fee Collection"));

                item = new MenuClass("mnuTuitionRevenuePrepare", "Tuition Revenue Prepare");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuTuitionFeePrepare", "Tuition Fee Prepare"));
                item.SubMenus.Add(new MenuClass("mnuRevenueSet", "Revenue Set"));

                // This group reuses the key mnuCollection already used by an entry in the group
                // above, so a favourite on that key returns both nodes.
                item = new MenuClass("mnuCollection", "Collection");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuPaymentPlan", "Payment Plan"));
                item.SubMenus.Add(new MenuClass("mnuStudentPaymentPlan", "Student Payment Plan"));
                item.SubMenus.Add(new MenuClass("mnuInstallmentOption", "Installment Option"));
                item.SubMenus.Add(new MenuClass("mnuInstallment", "Installment"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemsIssue", "Stationary Items Issue"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemsPerformaInvoice", "Stationary Items Performa Invoice"));

                item = new MenuClass("mnuStatement", "Statement");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuStatementOfOutstandingRevenueSchedule1", "Statement Of Outstanding Revenue Schedule-1"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfOutstandingRevenueSchedule2", "Statement Of Outstanding Revenue Schedule-2"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfOutstandingRevenueSchedule3", "Statement Of Outstanding Revenue Schedule-3"));
                item.SubMenus.Add(new MenuClass("mnuStatementOfPaymentPlan", "Statement Of Payment Plan"));
                item.SubMenus.Add(new MenuClass("mnuSetting", "Setting"));
                item.SubMenus.Add(new MenuClass("mnuConcessionRegister", "Concession Register"));
                item.SubMenus.Add(new MenuClass("mnuStationaryItemReceived", "Stationary Item Received"));

                item = new MenuClass("mnuUtilities", "Utilities");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuRenewInstallments", "Renew Installments"));
                Menus.Add(Cat);
            }

            // Enabled by the "exam" substring; note that "examination" or similar words in the
            // parts string would also satisfy this test.
            if (Parts.Contains("exam"))
            {
                Cat = new MenuClass("mnuExamination", "Examination");
                item = new MenuClass("mnuExamProcessing", "Exam Processing");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuExamPlan", "Exam Plan"));
                item.SubMenus.Add(new MenuClass("mnuExamDateSheet", "Exam Date Sheet"));
                item.SubMenus.Add(new MenuClass("mnuRevaluation", "Revaluation"));
                item.SubMenus.Add(new MenuClass("mnuCalculateInterimResult", "Examination"));
                item.SubMenus.Add(new MenuClass("mnuExamReport", "Exam Report"));

                item = new MenuClass("mnuExamSetup", "Exam Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuSetup", "Setup"));
                item.SubMenus.Add(new MenuClass("mnuExamName", "Exam Name"));
                item.SubMenus.Add(new MenuClass("mnuAddResultTypes", "Add Result Types"));
                item.SubMenus.Add(new MenuClass("mnuAssignSubjects", "Assign Subjects"));
                item.SubMenus.Add(new MenuClass("mnuWeightage", "Weightage"));
                item.SubMenus.Add(new MenuClass("mnuGrade", "Grade"));
                item.SubMenus.Add(new MenuClass("mnuCoScholasticParameters", "Co-Scholastic Parameters"));
                item.SubMenus.Add(new MenuClass("mnuFormulaDetail", "Formula Detail"));
                item.SubMenus.Add(new MenuClass("mnuResultsStatus", "Results Status "));
                item.SubMenus.Add(new MenuClass("mnuResultRemarks", "Result Remarks"));
                item.SubMenus.Add(new MenuClass("mnuGradeGraph", "Grade Graph"));
                item.SubMenus.Add(new MenuClass("mnuExamSessions", "Exam Sessions"));
                item.SubMenus.Add(new MenuClass("mnuExamMarkEntry", "Exam Mark Entry"));

                item = new MenuClass("mnuExamMarking", "Exam Marking");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuMarksEntry", "Exam Marking"));
                item.SubMenus.Add(new MenuClass("mnuCommentsEntry", "Comments Entry"));
                item.SubMenus.Add(new MenuClass("mnuMySubjectsCommentsEntry", "My Subjects Comments Entry"));
                item.SubMenus.Add(new MenuClass("mnuModeration", "Moderate"));
                item.SubMenus.Add(new MenuClass("mnuMarksUpload", "Marks Upload"));

                item = new MenuClass("mnuTransferResult", "Transfer Result");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuProcessedResult", "Processed Result"));
                item.SubMenus.Add(new MenuClass("mnuAvailableResult", "Available Result"));
                Menus.Add(Cat);
            }

            // The two-letter test "tc" matches anywhere in the parts string, for example inside
            // any longer word that contains those letters.
            if (Parts.Contains("tc"))
            {
                Cat = new MenuClass("mnuTCResults", "TC Results /  يزكي /  SNP / DOVE");
                item = new MenuClass("mnuReports", "Reports");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuResultMarksReport", "Result Marks Report"));
                item.SubMenus.Add(new MenuClass("mnuResultTabulationReport", "Result Tabulation Report"));
                item.SubMenus.Add(new MenuClass("mnuResultGradeReport", "Result Grade Report"));

                item = new MenuClass("mnuSetup", "Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuWeightageMethod", "Weightage Method"));
                item.SubMenus.Add(new MenuClass("mnuExamDateTime", "Exam Date/Time"));
                item.SubMenus.Add(new MenuClass("mnuTermDefinition", "Term Definition"));
                item.SubMenus.Add(new MenuClass("mnuTermWiseMarksEntryFormat", "Term Wise Marks Entry Format"));
                item.SubMenus.Add(new MenuClass("mnuExamMarksAdministration", "Exam Marks Administration"));
                item.SubMenus.Add(new MenuClass("mnuStudentWiseClassChanging", "Student Wise Class Changing"));
                item.SubMenus.Add(new MenuClass("mnuStudentOrderInClassSec", "Student Order in Class-sec"));
                item.SubMenus.Add(new MenuClass("mnuDeleteStudentExamMarks", "Delete Student Exam Marks"));
                item.SubMenus.Add(new MenuClass("mnuStudentExamStatus", "Student Exam Status"));
                item.SubMenus.Add(new MenuClass("mnuClassWiseMarksStatus", "Class Wise Marks Status"));
                item.SubMenus.Add(new MenuClass("mnuStudentRecordsDown", "Student Records Down"));

                item = new MenuClass("mnuTCProcessing", "TC Processing");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuSA1ResultSetup", "SA1 Result Setup"));
                item.SubMenus.Add(new MenuClass("mnuSA2ResultSetup", "SA2 Result Setup"));
                item.SubMenus.Add(new MenuClass("mnuFinalSAResultSetup", "Final SA Result Setup"));
                item.SubMenus.Add(new MenuClass("mnuUpdates", "Updates"));
                item.SubMenus.Add(new MenuClass("mnuEntries", "Entries"));
                item.SubMenus.Add(new MenuClass("mnuTCStatus", "TC Status"));
                item.SubMenus.Add(new MenuClass("mnuFormatESendReceive", "Format-E Send/Receive"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithAMIS", "Integration With AMIS"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithPASAL", "Integration With PASAL"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithASSAS", "Integration With ASSAS"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithAPPLES", "Integration With APPLES"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithHarbor", "Integration With Harbor Academy"));
                item.SubMenus.Add(new MenuClass("mnuIntegrationWithLakeside", "Integration With Lakeside School"));
                Menus.Add(Cat);
            }

            // The finance Inventory and Setup groups reuse keys (mnuInventory, mnuSetup) that also
            // appear under other modules.
            if (Parts.Contains("finance"))
            {
                Cat = new MenuClass("mnuFinance", "Finance");
                item = new MenuClass("mnuInventory", "Inventory");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuPurchaseOrder", "Purchase Orders", ""));
                item.SubMenus.Add(new MenuClass("mnuGRN", "Goods Receiving Notes", "G"));
                item.SubMenus.Add(new MenuClass("mnuMaterialIssuance", "Material Issueance", ""));
                item.SubMenus.Add(new MenuClass("mnuMRV", "Material Receiving Voucher", ""));
                item.SubMenus.Add(new MenuClass("mnuMRF", "Material Return Form", ""));
                item.SubMenus.Add(new MenuClass("mnuStoreTransferForm", "Store Transfer Form", ""));
                item.SubMenus.Add(new MenuClass("mnuMRL", "Material Return list", ""));

                item = new MenuClass("mnuSetup", "Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuCategory", "Categories", "C"));
                item.SubMenus.Add(new MenuClass("mnuItem", "Items", "I"));
                item.SubMenus.Add(new MenuClass("mnuUnit", "Units", "U"));
                item.SubMenus.Add(new MenuClass("mnuStore", "Stores", ""));
                item.SubMenus.Add(new MenuClass("mnuIssueingAuthority", "Issueing Authorities", ""));
                Menus.Add(Cat);
            }

            // The employee part adds four top-level menus here and one more, "E&mployee", after
            // the unit management block, so their position among the tops depends on which other
            // parts are enabled.
            if (Parts.Contains("employee"))
            {
                Cat = new MenuClass("mnuEmployee", "Employee", "E");
                item = new MenuClass("mnuNewAppointment", "New Appointment");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuAcademic", "Academic", "A"));
                item.SubMenus.Add(new MenuClass("mnuIncomeExperience", "Income/Experience", "I"));
                item.SubMenus.Add(new MenuClass("mnuPhotos", "Photos", "P"));
                item.SubMenus.Add(new MenuClass("mnuGenerateOfferLetter", "Generate Offer Letter", "G"));
                Menus.Add(Cat);

                // mnuAppraisalSetup is a second-level key here but a third-level key under
                // hrmanager, so access rights on it only count through the hrmanager tree.
                Cat = new MenuClass("mnuAppraisal", "Appraisal", "A");
                item = new MenuClass("mnuAppraisalSetup", "Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuQuationnaireForFeedback", "Feedback"));
                item.SubMenus.Add(new MenuClass("mnuScheduling", "Schedule"));
                Menus.Add(Cat);

                // A top-level node with no children: GetFavoriteMenus can return it directly, but
                // GetUserRoleMenusToCreate never includes it.
                Cat = new MenuClass("mnuFileManager", "File Manager", "F");
                Menus.Add(Cat);

                // The ampersand in captions marks a mnemonic letter when the text is shown in a
                // Windows Forms menu or button.
                Cat = new MenuClass("mnumenu15", "&Setup");
                item = new MenuClass("mnuOfficeSetup", "&Office Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuDepartments", "&Departments", "D"));
                item.SubMenus.Add(new MenuClass("mnuDesignations", "&Designations", "D"));
                item.SubMenus.Add(new MenuClass("mnuDesignationGradeDetail", "&Designation-Grade", ""));
                item.SubMenus.Add(new MenuClass("mnuShifts", "&Shifts", ""));
                item.SubMenus.Add(new MenuClass("mnuPayrollCycles", "&Payroll Cycles", ""));
                item.SubMenus.Add(new MenuClass("mnuPaymentModes", "&Payment Modes", ""));
                item.SubMenus.Add(new MenuClass("mnuGrades", "&Grades", ""));
                item.SubMenus.Add(new MenuClass("mnuTerminationReasons", "&Termination Reasons", ""));
                item.SubMenus.Add(new MenuClass("mnuNationalities", "&Nationalities", ""));
                item.SubMenus.Add(new MenuClass("mnuHolidays", "&Holidays", ""));
                item.SubMenus.Add(new MenuClass("mnuSeatingPlanBuilder", "&Seating Plan Builder", ""));
                Menus.Add(Cat);
            }


            // Enabled by "unitmgmt"; mnuTransactions is reused later as an LMS group key.
            if (Parts.Contains("unitmgmt"))
            {
                Cat = new MenuClass("mnumenu16", "&Unit Management");
                item = new MenuClass("mnuAssetSetup", "&Asset Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuLocation", "&Locations", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetCatagory", "&Asset Categories", "C"));
                item.SubMenus.Add(new MenuClass("mnuAssetSubCatagory", "&Asset Sub Categories", "S"));
                item.SubMenus.Add(new MenuClass("mnuAsset", "&Asset", "A"));

                item = new MenuClass("mnuInventory", "&Inventory");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuInventoryCategory", "&Inventory Category", ""));
                item.SubMenus.Add(new MenuClass("mnuItems", "&Item", ""));
                item.SubMenus.Add(new MenuClass("mnuUnits", "&Unit", ""));
                item.SubMenus.Add(new MenuClass("mnuVendor", "&Vendor", ""));

                item = new MenuClass("mnuTransactions", "&Transactions");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuAssetPurchase", "&Asset Purchase", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetIssuance", "&Asset Issuance", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetReturn", "&Asset Return", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetCondemnation", "&Asset Condemnation", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetTransfer", "&Asset Transfer", ""));
                item.SubMenus.Add(new MenuClass("mnuGenerateBarcode", "&Generate Barcode", ""));
                item.SubMenus.Add(new MenuClass("mnuInventoryPurchase", "&Inventory Purchase", ""));
                item.SubMenus.Add(new MenuClass("mnuInventoryIssuance", "&Inventory Issuance", ""));
                item.SubMenus.Add(new MenuClass("mnuInventoryReturn", "&Inventory Return", ""));
                item.SubMenus.Add(new MenuClass("mnuLabResults", "&Lab Results", ""));

                item = new MenuClass("mnuToolsReports", "&Tools");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuDecode", "&Decode", ""));
                item.SubMenus.Add(new MenuClass("mnuScanandDecode", "&Scan and Decode", ""));
                item.SubMenus.Add(new MenuClass("mnuAssetsDetailedReports", "&Assets Detailed Reports", ""));
                item.SubMenus.Add(new MenuClass("mnuInventoryDetailReports", "&Inventory Detail Reports", ""));
                Menus.Add(Cat);
            }


            // Second check of the employee part; it creates another File Manager node, this time
            // at the second level.
            if (Parts.Contains("employee"))
            {
                Cat = new MenuClass("mnumenu17", "E&mployee");
                item = new MenuClass("mnuFileManager", "&File Manager");
                Cat.SubMenus.Add(item);
                Menus.Add(Cat);
            }

            // hrmanager adds the full employee group, repeating several keys used by the employee
            // part with different captions.
            if (Parts.Contains("hrmanager"))
            {
                Cat = new MenuClass("mnumenu20", "&Employee Management");
                item = new MenuClass("mnuEmployee", "&Employee");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuNewAppointment", "&New Appointment"));
                item.SubMenus.Add(new MenuClass("mnuAcademic", "&Academic", ""));
                item.SubMenus.Add(new MenuClass("mnuIncomeExperience", "&Income/Experience", "E"));
                item.SubMenus.Add(new MenuClass("mnuPhotos", "&Photos", "P"));
                item.SubMenus.Add(new MenuClass("mnuGenerateOfferLetter", "&Generate Offer Letter", "G"));
                item.SubMenus.Add(new MenuClass("mnuAssignedDutiesDetail", "&Assigned Duties", "D"));
                item.SubMenus.Add(new MenuClass("mnuAssignedTransportRoutes", "&Assigned Transport Routes"));

                item = new MenuClass("mnuAppraisal", "Appraisal");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuAppraisalSetup", "A&ppraisal Setup", "p"));
                item.SubMenus.Add(new MenuClass("mnuQuationnaireForFeedback", "&Questionnaire for Feedback"));
                item.SubMenus.Add(new MenuClass("mnuScheduling", "&Scheduling"));
                Menus.Add(Cat);
            }

            // Enabled only by "ptmgmt".
            if (Parts.Contains("ptmgmt"))
            {
                Cat = new MenuClass("mnumenu21", "Parents/&Teachers");
                item = new MenuClass("mnuCommunication", "&Communication");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuSelectStudent", "Select &Student"));
                item.SubMenus.Add(new MenuClass("mnuShowCommentsAppraisalandFollowUp", "Show Comments, Appraisal and Follow-Up"));
                item.SubMenus.Add(new MenuClass("mnuShowStudentSignatures", "Show Student &Signatures"));

                item = new MenuClass("mnuTeachers/Principal", "&Teachers/Principal");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuAttendanceReport", ""));
                Menus.Add(Cat);
            }

            // Uppercase "LMS" is required because the substring test is case-sensitive; keys here
            // contain slashes and are matched as plain strings.
            if (Parts.Contains("LMS"))
            {
                Cat = new MenuClass("mnuLMS", "LMS");
                item = new MenuClass("mnuLMSSetup", "LMS Setup");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuTransactionTypes", "Transaction Types", "T"));
                item.SubMenus.Add(new MenuClass("mnuBooksCategories", "Book Categories"));
                item.SubMenus.Add(new MenuClass("mnuBooksSubCategories", "Book Sub Categories"));
                item.SubMenus.Add(new MenuClass("mnuPublisher", "&Publishers"));
                item.SubMenus.Add(new MenuClass("mnuBooks", "Books"));
                item.SubMenus.Add(new MenuClass("mnuLMSUsers", "Users"));

                item = new MenuClass("mnuTransactions", "Transactions");
                Cat.SubMenus.Add(item);
                item.SubMenus.Add(new MenuClass("mnuCheckout/Issue", "Checkout/Issue"));
                item.SubMenus.Add(new MenuClass("mnuCheckIn/Return", "Check In/Return"));
                item.SubMenus.Add(new MenuClass("mnuBooksReceiveAndCatalogue", "Book Receive And Catalogue"));
                item.SubMenus.Add(new MenuClass("mnuOutstandingIssueReturn", "Outstanding Issue Return"));
                item.SubMenus.Add(new MenuClass("mnuBookInAndOutStatus", "Book In and Out Status"));
                item.SubMenus.Add(new MenuClass("mnuReBind", "ReBind"));
                item.SubMenus.Add(new MenuClass("mnuBookMaintenance", "Book Maintenance"));
                Menus.Add(Cat);
            }

            // Uppercase "UTILITY" is required; the group under it has no children, so it never
            // appears in a role menu.
            if (Parts.Contains("UTILITY"))
            {
                Cat = new MenuClass("mnuUtilities", "&Utilities");
                item = new MenuClass("mnuChangeSoftwareLogo", "Change Software Logo");
                Cat.SubMenus.Add(item);
                Menus.Add(Cat);
            }

            // Tools and Help are appended whatever the parts string holds, so the list is never
            // empty and these two are always the last tops.
            Cat = new MenuClass("", "&Tools");
            // Two Tools entries share the same "ctrl+alt+m" third argument.
            Cat.SubMenus.Add(new MenuClass("mnuBackupMailSend", "Mail Maintenace backup", "ctrl+alt+m"));
            Cat.SubMenus.Add(new MenuClass("mnuSpamBlocker", "mnuSpamBlocker"));
            Cat.SubMenus.Add(new MenuClass("mnuMultipleEmailSender", "&Multiple Email Sender", "ctrl+alt+m"));
            Cat.SubMenus.Add(new MenuClass("mnuMultipleSMSSender", "&Multiple SMS Sender /  مرسل الرسائل القصيرة المتعددة", "ctrl+alt+s"));
            Cat.SubMenus.Add(new MenuClass("mnuBackupOtherUsersMails", "Backup Other Users Mails"));
            Menus.Add(Cat);

            Cat = new MenuClass("", "&Help");
            Cat.SubMenus.Add(new MenuClass("mnuOpenHelpFile", "&Open Help File", "F1"));
            Cat.SubMenus.Add(new MenuClass("mnuAboutPro", "&About Pro"));
            Cat.SubMenus.Add(new MenuClass("mnuAboutusSoftware", "About Software"));
            Menus.Add(Cat);

            // Numbers every node. With the defaults, tops get 1, 2, 3 and so on; inside each top,
            // groups get 100, 110, 120; and third-level entries get 10010, 10020, 10030, counting
            // on across all groups of that top. Both lower counters restart for each top, so
            // indices are unique only within one top menu.
            int topIndex = MenuIndex;
            foreach (MenuClass top in Menus)
            {
                // Incremented before assignment, so the first top gets MenuIndex + TopMenuIndex,
                // which is 1 with the defaults.
                topIndex += TopMenuIndex;
                top.Index = topIndex;
                // Reset per top: the first group of every top menu receives 100.
                int subIndex = SubMenuIndex;
                // Also reset per top but not per group. For example, a top whose first group has
                // three entries and whose second group has two numbers them 10010, 10020, 10030,
                // then 10040, 10050.
                int itemIndex = SoftwareIndex;
                foreach (MenuClass sub in top.SubMenus)
                {
                    sub.Index = subIndex;
                    subIndex += SubMenuIndexGap;
                    foreach (MenuClass menuItem in sub.SubMenus)
                    {
                        // Incremented before assignment, so the first entry is SoftwareIndex +
                        // SubMenuIndexGap rather than SoftwareIndex itself.
                        itemIndex += SubMenuIndexGap;
                        menuItem.Index = itemIndex;
                    }
                }
            }

            // Returns a fresh list each call; callers may modify the nodes without affecting later
            // calls.
            return Menus;
        }
        /// <summary>
        /// Returns the current user's favourite menu nodes in the stored Sort order. The stored
        /// keys are prefixed with "mnu" and matched against the full menu tree, top to bottom,
        /// stopping the descent at the first level that matches; the matches are then reordered to
        /// follow the shortcut list.
        /// </summary>
        public List<MenuClass> GetFavoriteMenus()
        {
            // Starts from the full tree for the enabled parts, so a stored favourite whose module
            // is not enabled is silently dropped.
            List<MenuClass> menuList = GetAllMenus();
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.TableName = "mnushortcut";
            // The user ID is numeric, so it is concatenated straight into the condition.
            db.Condition = "UserId=" + CommonsCF.CurrentUser.ID.ToString();
            if (CommonsCF.CurrentUser.ID > 0)
            {
                // For a signed-in user (ID above zero) the rows stored under user ID 0 are
                // included as well, so shared favourites appear alongside the user's own.
                db.Condition += " or UserId=0";
            }
            db.OrderBy = "Sort";
            // The stored keys are read in Sort order; this order decides the order of the returned
            // list.
            List<string> Shortcuts = db.GetValuesArrayAsString("MenuKey");
            for (int i = 0; i < Shortcuts.Count; i++)
            {
                // Stored keys omit the "mnu" prefix and gain it here, so a key stored as "Ledger"
                // matches the node key "mnuLedger".
                Shortcuts[i] = "mnu" + Shortcuts[i];
            }
            db.DisConnect();


            // Collects matching nodes in tree order. A matching top is added whole and its
            // children are not examined, and likewise a matching group hides its entries from the
            // search.
            List<MenuClass> ms = new List<MenuClass>();
            foreach (MenuClass m in menuList)
            {
                // List.IndexOf uses ordinary string equality, so the match is case-sensitive.
                if (Shortcuts.IndexOf(m.Key) >= 0)
                {
                    ms.Add(m);
                }
                else if (m.SubMenus.Count > 0)
                {
                    // Reached only when the top itself is not a favourite.
                    foreach (MenuClass m1 in m.SubMenus)
                    {
                        if (Shortcuts.IndexOf(m1.Key) >= 0)
                        {
                            ms.Add(m1);
                        }
                        else if (m1.SubMenus.Count > 0)
                        {
                            // Third-level entries are searched only when their group is not itself
                            // a favourite.
                            foreach (MenuClass m2 in m1.SubMenus)
                            {
                                if (Shortcuts.IndexOf(m2.Key) >= 0)
                                {
                                    ms.Add(m2);
                                }
                            }
                        }
                    }
                }
            }

            // Reorders the matches to follow the shortcut order. A key that occurs in several
            // nodes adds all of them each time, and a key stored twice (once for the user and once
            // for ID 0) appears twice, so duplicates are possible.
            List<MenuClass> ms1 = new List<MenuClass>();
            for (int i = 0; i < Shortcuts.Count; i++)
            {
                foreach (MenuClass m1 in ms)
                {
                    // Equals is case-sensitive, the same as the IndexOf test above.
                    if (m1.Key.Equals(Shortcuts[i]))
                    {
                        ms1.Add(m1);
                    }
                }
            }
            // Nodes are the same objects found in the freshly built tree, not copies.
            return ms1;
        }
        /// <summary>
        /// True when the user's role menu contains a third-level entry whose key, lowercased and
        /// without its "mnu" prefix, equals Key lowercased. For example, node key "mnuLedger"
        /// becomes "ledger" and matches Key "Ledger" or "LEDGER", while Key "mnuLedger" does not
        /// match because the prefix is removed only from the node key.
        /// </summary>
        public bool HasAccess(long UserId, string Key)
        {
            // Rebuilds the full tree and queries the database on every call, so calling this in a
            // loop repeats all of that work.
            List<MenuClass> menus = GetUserRoleMenusToCreate(UserId);
            foreach (MenuClass m in menus)
            {
                foreach (MenuClass m1 in m.SubMenus)
                {
                    foreach (MenuClass m2 in m1.SubMenus)
                    {
                        // Only third-level nodes are checked; tops and groups never grant access
                        // on their own.
                        string k = m2.Key.ToLower();
                        // The prefix test runs after lowercasing, so any capitalisation of "mnu"
                        // is removed.
                        if (k.StartsWith("mnu")) k = k.Substring(3);
                        if (k.Equals(Key.ToLower()))
                        {
                            return true;
                        }
                    }
                }
            }
            // Also false when the user has no allowed entries, or when the entry's module is not
            // enabled in the parts string.
            return false;
        }
        /// <summary>
        /// Builds a pruned copy of the full tree holding only the third-level entries the user may
        /// open, plus the groups and tops that contain them, in the original tree order. User ID 0
        /// receives every third-level entry. Each copied entry's tooltip is extended with a summary
        /// of its row in assignedmenus, when one exists.
        /// </summary>
        public List<MenuClass> GetUserRoleMenusToCreate(long UserId)
        {

            UserManager um = new UserManager();
            // The full tree is the starting point, so rights on entries of modules that are not
            // enabled are ignored.
            List<MenuClass> menus = GetAllMenus();
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.KeepConnection = true;

            db.ResetDB();
            db.TableName = CommonsCF.TblUserDetail;
            // Reads only rows of the Menu module type for this user; other module types stored in
            // the same table are excluded.
            db.Condition = CommonsCF.FldUserId + "=" + UserId.ToString() + " and " + CommonsCF.FldModuleType + "=" + ((int)ModuleType.Menu);
            db.OrderBy = CommonsCF.FldSr;

            // Read in FldSr order, but that order does not matter here because the output follows
            // the tree order.
            List<string> allowedMenus = db.GetValuesArrayAsString(CommonsCF.FldModuleKey);
            for (int i = 0; i < allowedMenus.Count; i++)
            {
                // Stored keys omit the prefix, as in GetFavoriteMenus, and are matched against
                // node keys after "mnu" is added.
                allowedMenus[i] = "mnu" + allowedMenus[i];
            }

            // The second query on the same connection; ResetDB clears the previous condition and
            // ordering before the new table is set.
            db.ResetDB();
            db.TableName = "assignedmenus";
            db.Condition = "UserId=" + UserId.ToString();
            // Every assignedmenus row for this user is loaded once and scanned in memory for each
            // allowed entry.
            DataTable dt = db.LoadRecords();
            db.DisConnect();

            List<MenuClass> ms = new List<MenuClass>();
            // For each top, m1 stays null until one of its groups yields an allowed entry, so tops
            // with nothing allowed are left out entirely.
            foreach (MenuClass m in menus)
            {
                MenuClass m1 = null;
                foreach (MenuClass m2 in m.SubMenus)
                {
                    MenuClass m3 = null;

                    foreach (MenuClass m4 in m2.SubMenus)
                    {
                        // User ID 0 bypasses the allowed list, so every third-level entry is
                        // copied for it.
                        if (allowedMenus.IndexOf(m4.Key) >= 0 || UserId == 0)
                        {
                            // The group is copied on the first allowed entry only, and its child
                            // list is cleared so that only allowed entries are added to the copy.
                            if (m3 == null)
                            {
                                m3 = m2.Copy();
                                m3.SubMenus.Clear();
                            }
                            // Entries are copied so that the tooltip change below does not alter
                            // the node in the tree returned by GetAllMenus.
                            m3.SubMenus.Add(m4.Copy());
                            foreach (DataRow dr in dt.Rows)
                            {
                                // This prefix test is case-sensitive and only strips a leading
                                // lowercase "mnu", unlike the lowercased test in HasAccess.
                                string mKey = m4.Key;
                                // Rows in assignedmenus are keyed without the prefix, the same
                                // convention as the allowed list.
                                if (mKey.IndexOf("mnu") == 0) mKey = mKey.Substring(3);//remove mnu prefix
                                if (dr["Key"].ToString().Equals(mKey))
                                {
                                    string s = "";
                                    // The flag columns are compared with the exact text "True", so
                                    // any other representation counts as not set.
                                    if (dr["Modify"].ToString().Equals("True"))
                                    {
                                        if (s.Equals("")) s += "Only ";
                                        s += "Save/Modify";
                                    }
                                    if (dr["Print"].ToString().Equals("True"))
                                    {
                                        if (s.Equals("")) s += "Only ";
                                        s += "Print";
                                    }
                                    if (dr["Delete"].ToString().Equals("True"))
                                    {
                                        if (s.Equals("")) s += "Only ";
                                        s += "Delete";
                                    }
                                    // When no flag is set the text starts with "Full ". For
                                    // example, a row with all three flags unset and Role "Teacher"
                                    // produces "Full Teacher", and the tooltip gains " =>  Full
                                    // Teacher".
                                    if (s.Equals("")) s += "Full ";
                                    s += dr["Role"].ToString();

                                    // Targets the copy just added, which is always the last child
                                    // of m3 at this point.
                                    m3.SubMenus[m3.SubMenus.Count - 1].ToolTipText += " =>  " + s + "";
                                    // Only the first matching row for an entry is applied, so
                                    // duplicate rows for the same key do not add further text.
                                    break;
                                }
                            }
                        }
                    }
                    // A group with no allowed entries leaves m3 null and is skipped; the top is
                    // copied and cleared on the first group that survives.
                    if (m3 != null)
                    {
                        if (m1 == null)
                        {
                            m1 = m.Copy();
                            m1.SubMenus.Clear();
                        }
                        m1.SubMenus.Add(m3);
                    }
                }
                // Tops are added only when at least one group survived, so the result can be an
                // empty list.
                if (m1 != null) ms.Add(m1);
            }
            return ms;
        }

        /// <summary>
        /// Appends a text-only button for a top-level node, followed by a separator, to the given
        /// ToolStrip and returns the button so the caller can attach handlers. Each call adds two
        /// items to the strip.
        /// </summary>
        public ToolStripButton AddTopMenu(ToolStrip ctrl, MenuClass menu)
        {
            ToolStripButton btn = new ToolStripButton();
            btn.AutoSize = true;
            btn.BackColor = TopMenuBackgroundColor;
            btn.ForeColor = TopMenuTextColor;
            btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btn.TextImageRelation = TextImageRelation.ImageBeforeText;
            // Image is compared with Equals, so a null Image would throw here; the named resource
            // is cast to Image, which is assumed to be stored under that name.
            if(!menu.Image.Equals(""))
                btn.Image = (Image)Resources.GetObject(menu.Image);
            btn.ImageTransparentColor = Color.Magenta;
            // The button name is "btn" plus the node key, so nodes sharing a key, or with an empty
            // key, produce buttons with the same name.
            btn.Name = "btn" + menu.Key;
            btn.Size = new System.Drawing.Size(54, 28);
            btn.Text =menu.Caption;
            // With DisplayStyle set to Text, the image loaded above is kept on the button but not
            // drawn.
            int btnIndex=ctrl.Items.Add(btn);

            // The separator uses the same background colour so it blends into the row of top
            // buttons.
            ToolStripSeparator sep = new ToolStripSeparator();
            sep.AutoSize = true;
            sep.Width = 10;
            sep.BackColor = TopMenuBackgroundColor;
            ctrl.Items.Add(sep);

            return btn;
        }
        /// <summary>
        /// Convenience overload that opens its own connection for a single insert and closes it
        /// afterwards.
        /// </summary>
        public void AddToFavoriteMenu(string MenuKey)
        {
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            AddToFavoriteMenu(db, MenuKey);
            db.DisConnect();
        }
        /// <summary>
        /// Saves a favourite for the current user on the caller's connection and leaves it open.
        /// The key is passed through MySqlHelper.EscapeString so quotes inside it are escaped for
        /// the string literal, and a null key is stored as an empty string.
        /// </summary>
        public void AddToFavoriteMenu(DBAccess db, string MenuKey)
        {
            db.ResetDB();
            // MenuKey is stored as given; GetFavoriteMenus prepends "mnu" when reading
            // mnushortcut, so keys there are expected without that prefix.
            string safeKey = MySqlHelper.EscapeString(MenuKey ?? "");
            string query = "INSERT INTO " + CommonsCF.TblMenuShortcut + " (" + CommonsCF.FldUserId + ", " + CommonsCF.FldMenuKey + ") values(" + CommonsCF.CurrentUser.ID.ToString() + ",'" + safeKey + "')";
            // If the insert collides with a unique key, MySQL updates that row with the same
            // values instead of failing, so adding an existing favourite again leaves one row.
            query += " ON DUPLICATE KEY UPDATE " + CommonsCF.FldUserId + "=" + CommonsCF.CurrentUser.ID.ToString() + ", " + CommonsCF.FldMenuKey + "='" + safeKey + "'";

            db.RunSQL(query);
        }
        /// <summary>
        /// Opens its own connection, removes one favourite and closes it again.
        /// </summary>
        public void DeleteFromFavoriteMenu(string MenuKey)
        {
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            DeleteFromFavoriteMenu(db, MenuKey);
            db.DisConnect();
        }
        /// <summary>
        /// Deletes the current user's row for the given key on the caller's connection; rows stored
        /// under user ID 0 are not affected, so shared favourites stay visible.
        /// </summary>
        public void DeleteFromFavoriteMenu(DBAccess db, string MenuKey)
        {
            db.ResetDB();
            string safeKey = MySqlHelper.EscapeString(MenuKey ?? "");
            // The key is escaped in the same way as in AddToFavoriteMenu, so both must be given
            // the same key form for the delete to match.
            string query = "delete from " + CommonsCF.TblMenuShortcut + " where " + CommonsCF.FldUserId + "=" + CommonsCF.CurrentUser.ID.ToString() + " and " + CommonsCF.FldMenuKey + "='" + safeKey + "'";
            int result = db.RunSQL(query);
        }

        /// <summary>
        /// Saves a keyboard shortcut for a menu key in the mnushortcut table, the same table
        /// GetFavoriteMenus reads. The modifier flags are passed as integers and concatenated
        /// unquoted, while the key code and menu key are escaped string literals.
        /// </summary>
        public void AssignShortcutToMenu(DBAccess db, string MenuKey, int ByControl, int ByAlt, int ByShift, string KeyCode)
        {
            db.ResetDB();
            string safeKey = MySqlHelper.EscapeString(MenuKey ?? "");
            string safeKeyCode = MySqlHelper.EscapeString(KeyCode ?? "");
            // No Sort value is written, so the table's own default for that column applies to rows
            // inserted here.
            string query = "INSERT INTO mnushortcut (UserId, ByControl, ByAlt, ByShift, KeyCode, MenuKey)";
            query += " values(" + CommonsCF.CurrentUser.ID.ToString() + "," + ByControl + "," + ByAlt + "," + ByShift + ",'" + safeKeyCode + "','" + safeKey + "')";
            // On a unique-key collision every column is overwritten with the new values, so
            // assigning a new shortcut to an existing row replaces the old one.
            query += " ON DUPLICATE KEY UPDATE UserId=" + CommonsCF.CurrentUser.ID.ToString() + ", ByControl=" + ByControl + ",ByAlt=" + ByAlt + ",ByShift=" + ByShift + ",KeyCode='" + safeKeyCode + "', MenuKey='" + safeKey + "'";

            int result = db.RunSQL(query);
        }
        /// <summary>
        /// Same statement as AssignShortcutToMenu, but written to the mnushortcut2 table, which
        /// nothing shown here reads back.
        /// </summary>
        public void AssignShortcutToMenu2(DBAccess db, string MenuKey, int ByControl, int ByAlt, int ByShift, string KeyCode)
        {
            db.ResetDB();
            string safeKey = MySqlHelper.EscapeString(MenuKey ?? "");
            string safeKeyCode = MySqlHelper.EscapeString(KeyCode ?? "");
            string query = "INSERT INTO mnushortcut2 (UserId, ByControl, ByAlt, ByShift, KeyCode, MenuKey)";
            query += " values(" + CommonsCF.CurrentUser.ID.ToString() + "," + ByControl + "," + ByAlt + "," + ByShift + ",'" + safeKeyCode + "','" + safeKey + "')";
            query += " ON DUPLICATE KEY UPDATE UserId=" + CommonsCF.CurrentUser.ID.ToString() + ", ByControl=" + ByControl + ",ByAlt=" + ByAlt + ",ByShift=" + ByShift + ",KeyCode='" + safeKeyCode + "', MenuKey='" + safeKey + "'";

            int result = db.RunSQL(query);
        }
        /// <summary>
        /// Deletes the current user's shortcut row for the key from mnushortcut; since
        /// GetFavoriteMenus reads that table, this also drops the entry from the user's favourites.
        /// </summary>
        public void RemoveShortcutFromMenu(DBAccess db, string MenuKey)
        {
            db.ResetDB();
            string safeKey = MySqlHelper.EscapeString(MenuKey ?? "");
            string query = "delete from mnushortcut where UserId=" + CommonsCF.CurrentUser.ID.ToString() + " and MenuKey='" + safeKey + "'";
            int result = db.RunSQL(query);
        }
    }
}
