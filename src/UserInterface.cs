/*
 * Static helpers for the Windows Forms user interface: a startup check that probes the Usbit32
 * library and reports failures in message boxes, error dialogs with fixed titles, opening links in
 * a browser, and turning Logmessage records into list view rows and back into text. InitCheck
 * stores the probed version in Usbit32.Version, which is shared state other code can read.
 * BuildListviewItem and BuildLogStringFromListViewItem depend on the same column layout: index 0
 * holds the item's own text, and indexes 1 to 6 hold the subitems added in order.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace USB_Image_Tool_Helper
{
  public class UserInterface
  {
    public static bool InitCheck()
    {
      try
      {
        // If the probe throws, the version is set to 0, which later selects the not-found message.
        Usbit32.Version = Usbit32.CheckVersion();
      }
      catch
      {
        Usbit32.Version = 0;
      }

      // Only this exact version value passes, and then only if the Windows check returns a
      // positive value; any other nonzero version gets the wrong-version message.
      if (Usbit32.Version == 1910000)
      {
        if (Usbit32.CheckWindows() > 0) return true;

        MessageBox.Show(Strings.ERR_WINDOWS_VERSION, Strings.ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else
      {
        if (Usbit32.Version == 0) MessageBox.Show(Strings.ERR_USBIT32_NOT_FOUND_TEXT, Strings.ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        else MessageBox.Show(Strings.ERR_USBIT32_WRONG_VERSION_TEXT, Strings.ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      // Every failing path shows a stop dialog before returning false.
      return false;
    }

    public static void ShowSettingsReadError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_SETTINGS_READ_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowSettingsSaveError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_SETTINGS_SAVE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowSettingsDeleteError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_SETTINGS_DELETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowFavsAddNewError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_FAVS_ADD_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowFavsRenameError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_FAVS_RENAME_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowFavsDeleteError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_FAVS_DELETE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    public static void ShowFavsRetrieveError(string msg)
    {
      MessageBox.Show(msg, Strings.ERR_FAVS_RETRIEVE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    
    public static void OpenLinkHomepage()
    {
      OpenLinkFree("http://www.author-homepage.example");
    }
    public static void OpenLinkHomepageNew()
    {
      OpenLinkFree("http://www.product-homepage.example");
    }
    public static void OpenLinkPaypal()
    {
      OpenLinkFree("https://www.paypal.com/de/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
    }
    /// <summary>
    /// Tries the shell's default handler first; on any exception it falls back to msedge.exe and
    /// then iexplore.exe. An exception from the last attempt reaches the caller.
    /// </summary>
    public static void OpenLinkFree(string link)
    {
      try
      {
        Process.Start(link);
      }
      catch (Exception)
      {
        try
        {
          Process.Start("msedge.exe", link);
        }
        catch
        {
          Process.Start("iexplore.exe", link);
        }
      }
    }

    public static ListViewItem BuildListviewItem(Logmessage logmessage)
    {
      ListViewItem item = new ListViewItem();

      // Each listed type uses its numeric enum value as the image index, so the image list order
      // must match the enum; any other value leaves the default ImageIndex of -1.
      switch (logmessage.Type)
      {
        case LogMessagetype.LogMessageTypeValue.Message:
          item.ImageIndex = (ushort)logmessage.Type;
          break;
        case LogMessagetype.LogMessageTypeValue.Warning:
          item.ImageIndex = (ushort)logmessage.Type;
          break;
        case LogMessagetype.LogMessageTypeValue.Error:
          item.ImageIndex = (ushort)logmessage.Type;
          break;
        case LogMessagetype.LogMessageTypeValue.Action:
          item.ImageIndex = (ushort)logmessage.Type;
          break;
        default:
          break;
      }

      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, LogMessagetype.GetLogMessageTypeLetter(logmessage.Type)));
      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, logmessage.Timestamp.ToShortDateString()));
      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, logmessage.Timestamp.ToLongTimeString()));
      // D8 pads the device number to at least eight digits, so 42 becomes 00000042.
      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, logmessage.Device.ToString("D8")));
      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, logmessage.Friendlyname));
      // Newlines are replaced with spaces so a multi-line message fits on one row.
      var message = logmessage.Message.Replace(Environment.NewLine, " ");
      item.SubItems.Add(new ListViewItem.ListViewSubItem(item, message));

      return item;
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException if the item has fewer than seven subitems. Items from
    /// BuildListviewItem have empty item text, so the result begins with a space. With a friendly
    /// name the line ends "device name: message"; without one, the name and the colon are dropped.
    /// </summary>
    public static string BuildLogStringFromListViewItem(ListViewItem item)
    {
      if (item.SubItems[5].Text != string.Empty)
      {
        return item.SubItems[0].Text + " " + item.SubItems[1].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text + " " +
                                                                           item.SubItems[4].Text + " " + item.SubItems[5].Text + ": " + item.SubItems[6].Text;
      }
      else
      {
        return item.SubItems[0].Text + " " + item.SubItems[1].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text + " " +
                                                                         item.SubItems[4].Text + " " + item.SubItems[6].Text;
      }
    }
  }
}
