/*
 * Maps the application's screens to topic identifiers in a compiled HTML help file and opens that
 * file at a given topic. The identifiers are grouped by thousands: a section number, then its
 * subtopics, so 5004 falls under section 5000. Both show methods first check that a file exists at
 * HelpPath and return silently if it does not, so a missing help file raises no error and shows
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace GalmeVan
{
  public static class CHelpTopics
  {
    public const string Introduction = "1001";

    public const string Requirements = "2000";
    public const string RequirementsHardware = "2001";
    public const string RequirementsSoftware = "2002";
    public const string RequirementsForUsers = "2003";

    public const string Install = "3000";
    public const string InstallNetFx = "3001";
    public const string InstallCryptoDrv = "3002";
    public const string InstallTerminal = "3003";

    public const string FirstRun = "4000";
    public const string FirstRunTerminal = "4001";
    public const string FirstRunSetting = "4002";
    public const string FirstRunConnection = "4003";
    public const string FirstRunProxy = "4004";
    public const string FirstRunArmID = "4005";
    public const string FirstRunLogin = "4006";

    public const string Trading = "5000";
    public const string TradingInterface = "5001";
    public const string TradingSession = "5002";
    public const string TradingContracts = "5003";
    public const string TradingMoneyLimit = "5004";
    public const string TradingMyOrders = "5005";
    public const string TradingShowGridSettings = "5006";
    public const string TradingLevel2 = "5007";
    public const string TradingNewOrder = "5008";
    public const string TradingNewClientOrder = "5009";
    public const string TradingFastOrder = "5010";

    public const string TradeSessionClosing = "6000";
    public const string TradeSessionReport = "6001";

    public const string Support = "7000";

    /// <summary>
    /// A static field rather than a constant, built from the startup folder when the class is first
    /// used, and it can be reassigned before the show methods are called.
    /// </summary>
    public static string HelpPath = Application.StartupPath + @"\Help\GalmeVan.chm";

    public static void ShowHelpTopic(Control ctrl, string TopicID)
    {
      if (!File.Exists(HelpPath))
        return;
      // TopicID must not be null, since Trim is called on it; an empty or whitespace-only
      // identifier opens the file at its default page instead of a topic.
      if (String.IsNullOrEmpty(TopicID.Trim()))
        Help.ShowHelp(ctrl, HelpPath);
      else
        Help.ShowHelp(ctrl, HelpPath, HelpNavigator.TopicId, TopicID);
    }

    public static void ShowHelpDataGridConfig(Control ctrl)
    {
      if (!File.Exists(HelpPath))
        return;
      // Same existence check as ShowHelpTopic, but always opens the grid-settings topic.
      Help.ShowHelp(ctrl, HelpPath, HelpNavigator.TopicId, TradingShowGridSettings);
    }
  }
}
