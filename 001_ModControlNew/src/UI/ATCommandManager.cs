using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ModControlNew.Comm.Devices;


namespace ModControlNew.UI
{
    /// <summary>
    /// The AT Command manager user interface
    /// </summary>
    internal partial class ATCommandManager : Form
    {
        /// <summary>
        /// Constructor for ATCommandManager
        /// </summary>
        /// <param name="commands">The command list</param>
        public ATCommandManager(List<ATCommand> commands)
        {
            InitializeComponent();
            // The list is kept by reference, so every add, remove and reorder below changes the
            // caller's list directly.
            _Commands = commands;

            // Runs each time the tick column is read and copies IsEnabled onto the row's checkbox;
            // the empty string keeps the column free of text.
            olvCommActive.AspectGetter = new BrightIdeasSoftware.AspectGetterDelegate(delegate(object rowObj) {
                    // workaround to get tick events
                    int index = olvCommands.IndexOf(rowObj);
                    // A row that isn't in the view yet has index -1 and gets no tick.
                    if (index != -1)
                    {
                        olvCommands.GetItem(index).Checked = ((ATCommand)rowObj).IsEnabled;
                    }
                    return "";
                });

            olvCommands.SetObjects(_Commands);
            // Re-reads the aspects once every row exists, so the getter above can find each row
            // and set its tick.
            olvCommands.RefreshObjects(_Commands);

            // Selecting the first command fills both response lists through SelectedIndexChanged;
            // with an empty list nothing is selected and both stay empty.
            if (olvCommands.GetItemCount() > 0)
            {
                olvCommands.SelectObject(olvCommands.GetModelObject(0));
            }
            
            
        }

        #region ATCommands

        /// <summary>
        /// Adds a new command
        /// </summary>
        private void bAddCommand_Click(object sender, EventArgs e)
        {
            // A new command starts as "AT" with one success reply "OK" and one error reply
            // "ERROR".
            ATCommand at = new ATCommand("","AT",new ATCommandResponse("OK", "Success"));
            at.ErrorResponses.Add(new ATCommandResponse("ERROR", "Syntax/command error"));
            _Commands.Add(at);
            olvCommands.SetObjects(_Commands);
            olvCommands.RefreshObjects(_Commands);
            // Selecting it shows its responses right away.
            olvCommands.SelectObject(at);
        }

        /// <summary>
        /// Sets gui to correct values for current command when selection changes
        /// </summary>
        private void olvCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection both response lists keep what they showed before.
            if (olvCommands.SelectedObject is ATCommand)
            {
                ATCommand command = olvCommands.SelectedObject as ATCommand;
                olvOKResponses.SetObjects(command.OKResponses);
                olvErrorResponses.SetObjects(command.ErrorResponses);
            }
        }

        /// <summary>
        /// Removes the selected type from the list
        /// </summary>
        private void bRemoveCommand_Click(object sender, EventArgs e)
        {
            if (olvCommands.SelectedObject is ATCommand)
            {
                _Commands.Remove(olvCommands.SelectedObject as ATCommand);
                olvCommands.SetObjects(_Commands);
                olvCommands.RefreshObjects(_Commands);
                // Nothing is selected after removal, so the response lists are emptied here.
                olvOKResponses.Items.Clear();
                olvErrorResponses.Items.Clear();
            }
        }

        /// <summary>
        /// Moves the selected type up in the list so it's executed earlier
        /// </summary>
        private void bUp_Click(object sender, EventArgs e)
        {
            if (olvCommands.SelectedObject is ATCommand)
            {
                ATCommand command = olvCommands.SelectedObject as ATCommand;
                int curIndex = _Commands.IndexOf(command);
                // The first command stays put. Example: at index 2 it is removed and reinserted at
                // 1.
                if (curIndex > 0)
                {
                    _Commands.Remove(command);
                    _Commands.Insert(curIndex - 1, command);
                }
                olvCommands.SetObjects(_Commands);
                // Re-reads the ticks now that the rows exist, as after adding.
                olvCommands.RefreshObjects(_Commands);
                // Re-selecting keeps the moved command selected, so the button can be pressed
                // again.
                olvCommands.SelectObject(command);
            }
        }

        /// <summary>
        /// Moves the selected type down in the list so it's executed later
        /// </summary>
        private void bDown_Click(object sender, EventArgs e)
        {
            if (olvCommands.SelectedObject is ATCommand)
            {
                ATCommand command = olvCommands.SelectedObject as ATCommand;
                int curIndex = _Commands.IndexOf(command);
                // The last command stays put. Example: with 5 commands, index 3 is removed (4
                // left) and inserted at 4, which makes it last.
                if (curIndex < _Commands.Count -1)
                {
                    _Commands.Remove(command);
                    _Commands.Insert(curIndex + 1, command);
                }
                olvCommands.SetObjects(_Commands);
                olvCommands.RefreshObjects(_Commands);
                olvCommands.SelectObject(command);

            }
        }

        /// <summary>
        /// Workaround to get in/out events with the tick get function
        /// </summary>
        private void olvCommands_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ticks set by the aspect getter also raise this event; only changes made with the
            // cursor over a row are written back to IsEnabled. Ticks set while the form is built
            // come from no user; asking the list for positions then would create its window too
            // early (under Mono its column header is then never drawn).
            if (!olvCommands.IsHandleCreated) return;
            System.Drawing.Point mousePoint = olvCommands.PointToClient(Cursor.Position);
            if (olvCommands.GetItemAt(mousePoint.X, mousePoint.Y) != null)
            {
                ((ATCommand)olvCommands.GetItem(e.Item.Index).RowObject).IsEnabled = olvCommands.GetItem(e.Item.Index).Checked;
            }
        }

        #endregion ATCommands

        #region OKResponse

        /// <summary>
        /// Adds a new OK response to the selected item
        /// </summary>
        private void bAddOK_Click(object sender, EventArgs e)
        {
            // New replies start as "OK" or "ERROR" and are edited by double-clicking the cell.
            if(!(olvCommands.SelectedObject is ATCommand)) return;

            ATCommand command = olvCommands.SelectedObject as ATCommand;
            command.OKResponses.Add(new ATCommandResponse("OK"));
            olvOKResponses.SetObjects(command.OKResponses);
        }

        /// <summary>
        /// Adds a new Error response to the selected item
        /// </summary>
        private void bAddError_Click(object sender, EventArgs e)
        {
            if (!(olvCommands.SelectedObject is ATCommand)) return;

            ATCommand command = olvCommands.SelectedObject as ATCommand;
            command.ErrorResponses.Add(new ATCommandResponse("ERROR"));
            olvErrorResponses.SetObjects(command.ErrorResponses);
        }

        /// <summary>
        /// Removes the selected OK response form the set
        /// </summary>
        private void bRemoveOK_Click(object sender, EventArgs e)
        {
            if (olvOKResponses.SelectedObject != null && olvCommands.SelectedObject is ATCommand)
            {
                // The response is removed from whichever command is currently selected in the
                // command list.
                ATCommand command = olvCommands.SelectedObject as ATCommand;
                ATCommandResponse response = olvOKResponses.SelectedObject as ATCommandResponse;
                command.OKResponses.Remove(response);
                olvOKResponses.SetObjects(command.OKResponses);
            }
        }

        /// <summary>
        /// Removes the selected error response from the set
        /// </summary>
        private void bRemoveError_Click(object sender, EventArgs e)
        {
            if (olvErrorResponses.SelectedObject != null && olvCommands.SelectedObject is ATCommand)
            {
                ATCommand command = olvCommands.SelectedObject as ATCommand;
                ATCommandResponse response = olvErrorResponses.SelectedObject as ATCommandResponse;
                command.ErrorResponses.Remove(response);
                olvErrorResponses.SetObjects(command.ErrorResponses);
            }
        }


        #endregion 

        #region < BUTTON OK >
        /// <summary>
        /// Close the form
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            // Edits were already made on the shared list, so closing is all that is needed; there
            // is no separate save or cancel.
            Close();
        }
        #endregion
    }
}
