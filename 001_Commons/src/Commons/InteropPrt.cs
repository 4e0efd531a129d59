/*
 * Lets callers ask for a form to be opened or a search box to be filled without knowing the code
 * that does it; the caller raises a request and whichever handler is subscribed to the matching
 * event does the work. RaisRunCommand packs the command, item id and optional extra parameters
 * into an ExternalCommandEventArgs, invokes RunCommand, and returns the form the handler stored in
 * ShownForm. RaisFillSearchBox does the same for a SearchBox through ExternalComboEventArgs and
 * returns nothing. Exceptions thrown by handlers are swallowed in both paths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// DefaultEvent makes RunCommand the event the Windows Forms designer opens when the component
    /// is double-clicked.
    /// </summary>
    [DefaultEvent("RunCommand")]
    public class RunExternalCommand : System.ComponentModel.Component
    {

        public RunExternalCommand()
        {
        }

        public delegate void RunCommandCompletedEventHandler(object sender, ExternalCommandEventArgs e);

        public event RunCommandCompletedEventHandler RunCommand;

        /// <summary>
        /// Returns null in three cases: no handler is subscribed (invoking the null event throws
        /// and the catch absorbs it), a handler throws, or the handlers leave ShownForm unset.
        /// </summary>
        public Form RaisRunCommand(ExternalCommands Command, long ItemId)
        {
            ExternalCommandEventArgs me = new ExternalCommandEventArgs();

            me.ItemId = ItemId;
            me.Command = Command;

            try
            {
                this.RunCommand(this, me);

                return me.ShownForm ;
            }
            catch
            {
            }

            return null;


        }

        /// <summary>
        /// Works like the two-argument overload, but also hands OtherParameters to the handler
        /// unchanged.
        /// </summary>
        public Form RaisRunCommand(ExternalCommands Command, long ItemId, object[] OtherParameters)
        {
            ExternalCommandEventArgs me = new ExternalCommandEventArgs();

            me.ItemId = ItemId;
            me.Command =  Command;
            me.OtherParameters = OtherParameters;

            try
            {
                this.RunCommand(this, me);

                return me.ShownForm;
            }
            catch
            {
            }
            return null;
        }


        public delegate void FillSearchBoxCompletedEventHandler(object sender, ExternalComboEventArgs e);

        public event FillSearchBoxCompletedEventHandler FillSearchBox;


        public  void RaisFillSearchBox(SearchBox Combo, SearchBoxFillTypes SearchBoxFillType, long SelectedId, object[] OtherParameters)
        {
            ExternalComboEventArgs me = new ExternalComboEventArgs();

            me.SearchBoxFillType = SearchBoxFillType;
            me.SelectedId = SelectedId;
            me.Combo = Combo;
            me.OtherParameters = OtherParameters;

            try
            {
                // Unlike RaisRunCommand, this checks for subscribers first, so with none it simply
                // returns without going through the catch.
                if (this.FillSearchBox != null)
                    this.FillSearchBox(this, me);
            }
            catch
            {
            }
        }
    }

    public class ExternalCommandEventArgs : EventArgs
    {
        public ExternalCommands Command;
        public long ItemId = 0;

        public object[] OtherParameters = null;

        /// <summary>
        /// Output slot: a handler sets it to the form it opened, and RaisRunCommand returns it to
        /// the caller.
        /// </summary>
        public Form ShownForm = null;
    }
    public class ExternalComboEventArgs : EventArgs
    {
        public SearchBox Combo;
        public SearchBoxFillTypes SearchBoxFillType;
        public long SelectedId = 0;
        public object[] OtherParameters = null;
    }
}
