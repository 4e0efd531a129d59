// The library's one short example: a host program that connects with DBAccess.GetDB, loads the
// parameters, fills a Combo through ListFiller and a RenvebexCheckList from a table, converts
// today's date with DateTimeManager, and shows them in one window. Closing the window ends it.
// The connection string comes from the first argument, else COMMONS_DB, else a local MariaDB.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Commons;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string cnn = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("COMMONS_DB")
            ?? "Server=127.0.0.1;Port=3306;Database=commons_test;Uid=commons;Pwd=commons;";
        DBAccess db = DBAccess.GetDB(cnn);

        // The example's own sample data (a goods group table) and the parameters table, where they are missing.
        db.RunSQL("CREATE TABLE IF NOT EXISTS StuffGroup (Id BIGINT PRIMARY KEY, Title VARCHAR(100))");
        db.ResetDB();
        db.TableName = "StuffGroup";
        if (db.GetCount() == 0)
            db.RunSQL("INSERT INTO StuffGroup VALUES (1, 'Fruit'), (2, 'Dairy'), (3, 'Bakery')");

        db.RunSQL("CREATE TABLE IF NOT EXISTS browse_commonparameters (Parameter INT PRIMARY KEY, Value VARCHAR(500))");
        ParametersManager.LoadParameters(db);

        Form form = new Form { Text = "Commons example", ClientSize = new Size(420, 440) };
        Combo cmb = new Combo { Location = new Point(12, 12), Width = 200 };
        form.Controls.Add(cmb);
        new ListFiller().FillStuffGroupCombo(db, cmb, false, false, 1);

        RenvebexCheckList list = new RenvebexCheckList { Location = new Point(12, 45), Size = new Size(396, 355) };
        db.ResetDB();
        db.TableName = "StuffGroup";
        list.LoadData(db.LoadRecords(), new List<CheckListFieldClass>
        {
            new CheckListFieldClass("Id", "Id", true, 60, ""),
            new CheckListFieldClass("Title", "Title", true, 200, "")
        }, "Id", new List<long> { 2 });
        form.Controls.Add(list);

        long today = DateTimeManager.GetNowDateLong();
        form.Controls.Add(new Label
        {
            Location = new Point(12, 410), AutoSize = true,
            Text = "Today: " + DateTimeManager.ChangeDate(today) + " / " + DateTimeManager.GetMiladiDateFromShamsi(today.ToString())
                + "   Report font: " + ParametersManager.GetStringValue(GeneralParameters.ReportFontName)
        });
        Application.Run(form);
        db.DisConnect();
    }
}
