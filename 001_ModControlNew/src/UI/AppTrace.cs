/*
 * Shows the Core.Log entries in an ObjectListView, filtered by level through four check boxes and
 * grouped by day, by level or not at all through three radio buttons. Load installs the row
 * colouring, day-grouping and level-name callbacks before the first UpdateList. UpdateList reloads
 * the rows and then reapplies the grouping, while a grouping change only regroups. Selecting a row
 * copies its message into the description box.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using BrightIdeasSoftware;
using SoltaRo.Properties;

namespace ModControlNew.UI
{
  public partial class AppTrace : Form
  {
    #region Constructor
    public AppTrace()
    {
      InitializeComponent();
    }
    #endregion Constructor

    private void AppTrace_Load(object sender, System.EventArgs e)
    {
      // Set before the first UpdateList, so its rows and groups already use these callbacks.
      olvLog.RowFormatter = RowFormatter;

      olvColTime.GroupKeyGetter = GroupKeyGetter;
      olvColTime.GroupKeyToTitleConverter = GroupKeyToTitleConverter;

      olvColLevel.AspectToStringConverter = AspectToStringConverter;

      olvLog.Sort(olvColId);
      UpdateList();
    }

    public string AspectToStringConverter(object value)
    {
      // TraceLevel.Off and values that are not a TraceLevel fall through to the unknown text.
      if (value is TraceLevel)
      {
        switch ((TraceLevel)value)
        {
          case TraceLevel.Error:
            return Resources.Str_Fehler;
          case TraceLevel.Warning:
            return Resources.Str_Warnung;
          case TraceLevel.Info:
            return Resources.Str_Information;
          case TraceLevel.Verbose:
            return Resources.Str_System;
        }
      }

      return Resources.Str_Unbekannt;
    }

    private void UpdateList()
    {
      // Levels are fetched one by one in the order Error, Warning, Info, Verbose; with no box
      // checked, the list becomes empty.
      List<LogInfo> Traces = new List<LogInfo>();

      if (cError.Checked)
        Traces.AddRange(Core.Log.Get(TraceLevel.Error));

      if (cWarning.Checked)
        Traces.AddRange(Core.Log.Get(TraceLevel.Warning));

      if (cInfo.Checked)
        Traces.AddRange(Core.Log.Get(TraceLevel.Info));

      if (cVerbose.Checked)
        Traces.AddRange(Core.Log.Get(TraceLevel.Verbose));

      olvLog.BeginUpdate();
      olvLog.SetObjects(Traces);
      olvLog.EndUpdate();

      // SetObjects replaces the rows, so the chosen grouping is rebuilt afterwards.
      UpdateGrouping();
    }

    private void UpdateGrouping()
    {
      olvLog.BeginUpdate();

      if (rDay.Checked)
      {
        olvLog.ShowGroups = true;
        olvLog.BuildGroups(olvColTime);
      }
      else if (rLevel.Checked)
      {
        olvLog.ShowGroups = true;
        olvLog.BuildGroups(olvColLevel);
      }
      else
      {
        olvLog.ShowGroups = false;
      }

      olvLog.EndUpdate();
    }

    private string GroupKeyToTitleConverter(object groupKey)
    {
      if (groupKey is System.DateTime)
      {
        return ((System.DateTime)groupKey).ToShortDateString();
      }

      return "NULL";
    }

    private object GroupKeyGetter(object rowObject)
    {
      if (rowObject is LogInfo)
      {
        LogInfo log = rowObject as LogInfo;
        // Drops the time of day so all entries of one date share a key. For example, 14:35:10 and
        // 09:02:00 on the same day both map to that day's 00:00:00 and land in one group titled
        // with its short date.
        return new System.DateTime(log.TimeStamp.Year, log.TimeStamp.Month, log.TimeStamp.Day, 0,0,0);
      }

      return null;
    }

    private void RowFormatter(OLVListItem olvItem)
    {
      if (olvItem.RowObject is LogInfo)
      {
        LogInfo Trace = olvItem.RowObject as LogInfo;

        // TraceLevel.Off or any other level keeps the list's default colour.
        switch (Trace.Level)
        {
          case TraceLevel.Error:
            olvItem.ForeColor = System.Drawing.Color.Red;
            break;

          case TraceLevel.Warning:
            olvItem.ForeColor = System.Drawing.Color.Orange;
            break;

          case TraceLevel.Info:
            olvItem.ForeColor = System.Drawing.Color.Black;
            break;

          case TraceLevel.Verbose:
            olvItem.ForeColor = System.Drawing.Color.Gray;
            break;
        }
      }

    }

    private void bClose_Click(object sender, System.EventArgs e)
    {
      base.Close();
    }

    private void filter_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateList();
    }

    private void grouping_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateGrouping();
    }

    private void bUpdate_Click(object sender, System.EventArgs e)
    {
      UpdateList();
    }

    private void olvLog_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Clearing the selection leaves the last message in the box.
      if (olvLog.SelectedObject != null)
      {
        LogInfo Trace = olvLog.SelectedObject as LogInfo;
        tDescription.Text = Trace.Message;
      }
    }
  }
}
