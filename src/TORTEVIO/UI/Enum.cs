/*
 * Validates and converts values of the Group, Animation and League enums declared in
 * TORTEVIO.UI.K. Nested Group and League classes map each member to a fixed index and back. The
 * outer IsValid overloads walk the half-open range [Begin, End) through GetByIndex, so editing an
 * index table means keeping Begin, End, EnumToIndex and GetByIndex in step. Group also maps text
 * names to members, either by a fixed switch or through System.Enum, and unknown input yields the
 * enum's default value rather than an exception.
 */
using TORTEVIO.UI.K;

namespace TORTEVIO.UI
{
  /// <summary>
  /// Because this class is named Enum, it hides System.Enum inside this namespace, which is why the
  /// reflection calls below spell out System.Enum.
  /// </summary>
  public class Enum
  {
    public static bool IsValid(TORTEVIO.UI.K.Group kind)
    {
      // Walks indices 0 through 20, so a member with no index in GetByIndex reports false.
      for (int n = Group.Begin; n < Group.End; n++)
      {
        if (Group.GetByIndex(n) == kind) return true;
      }
      return false;
    }

    /// <summary>
    /// Accepts only PreShow, Show and PreUnshow: each n from 1 to 3 overwrites the None default, so
    /// None and any other member return false.
    /// </summary>
    public static bool IsValid(Animation kind)
    {
      for (int n = 1; n < 4; n++)
      {
        Animation value = Animation.None;
        switch (n)
        {
          case 1: value = Animation.PreShow; break;
          case 2: value = Animation.Show; break;
          case 3: value = Animation.PreUnshow; break;
        }
        if (value == kind) return true;
      }
      return false;
    }

    public static bool IsValid(TORTEVIO.UI.K.League kind)
    {
      // League.Begin is 1, so index 0 (None) is never tried and IsValid(None) returns false, while
      // MainPopup, MainUI and NotDefined pass.
      for (int n = League.Begin; n < League.End; n++)
      {
        if (League.GetByIndex(n) == kind) return true;
      }
      return false;
    }

    public sealed class Group
    {
      public static int Begin
      {
        get { return 0; }
      }

      /// <summary>
      /// End is exclusive: 21 is one past ShiningStar's index 20 and matches the 21 cases in
      /// GetByIndex.
      /// </summary>
      public static int End
      {
        get { return 21; }
      }

      /// <summary>
      /// Matches the exact member name and is case-sensitive, because it is a string switch; null
      /// or unknown text falls through to default(Group).
      /// </summary>
      public static TORTEVIO.UI.K.Group GetByText(string text)
      {
        switch (text)
        {
          case "ContinueWindow":
            return TORTEVIO.UI.K.Group.ContinueWindow;

          case "DessertRunner":
            return TORTEVIO.UI.K.Group.DessertRunner;

          case "ExplainGame":
            return TORTEVIO.UI.K.Group.ExplainGame;

          case "GameStartEnd":
            return TORTEVIO.UI.K.Group.GameStartEnd;

          case "GemStoneCatch":
            return TORTEVIO.UI.K.Group.GemStoneCatch;

          case "GemStoneMine":
            return TORTEVIO.UI.K.Group.GemStoneMine;

          case "LoadingPanel":
            return TORTEVIO.UI.K.Group.LoadingPanel;

          case "LogoPanel":
            return TORTEVIO.UI.K.Group.LogoPanel;

          case "MainPage":
            return TORTEVIO.UI.K.Group.MainPage;

          case "NicknameWindow":
            return TORTEVIO.UI.K.Group.NicknameWindow;

          case "OptionWindow":
            return TORTEVIO.UI.K.Group.OptionWindow;

          case "PauseWindow":
            return TORTEVIO.UI.K.Group.PauseWindow;

          case "PenguinHouse":
            return TORTEVIO.UI.K.Group.PenguinHouse;

          case "PopupWindow":
            return TORTEVIO.UI.K.Group.PopupWindow;

          case "RankingPage":
            return TORTEVIO.UI.K.Group.RankingPage;

          case "ResultGame":
            return TORTEVIO.UI.K.Group.ResultGame;

          case "SelectCountryWindow":
            return TORTEVIO.UI.K.Group.SelectCountryWindow;

          case "SelectGame":
            return TORTEVIO.UI.K.Group.SelectGame;

          case "SelectLogin":
            return TORTEVIO.UI.K.Group.SelectLogin;

          case "Shadow":
            return TORTEVIO.UI.K.Group.Shadow;

          case "ShiningStar":
            return TORTEVIO.UI.K.Group.ShiningStar;
        }
        return default(TORTEVIO.UI.K.Group);
      }

      /// <summary>
      /// Indices follow the members in alphabetical order and must mirror GetByIndex, so
      /// GetByIndex(EnumToIndex(g)) == g for every listed member.
      /// </summary>
      public static int EnumToIndex(TORTEVIO.UI.K.Group e)
      {
        switch (e)
        {
          case TORTEVIO.UI.K.Group.ContinueWindow:
            return 0;

          case TORTEVIO.UI.K.Group.DessertRunner:
            return 1;

          case TORTEVIO.UI.K.Group.ExplainGame:
            return 2;

          case TORTEVIO.UI.K.Group.GameStartEnd:
            return 3;

          case TORTEVIO.UI.K.Group.GemStoneCatch:
            return 4;

          case TORTEVIO.UI.K.Group.GemStoneMine:
            return 5;

          case TORTEVIO.UI.K.Group.LoadingPanel:
            return 6;

          case TORTEVIO.UI.K.Group.LogoPanel:
            return 7;

          case TORTEVIO.UI.K.Group.MainPage:
            return 8;

          case TORTEVIO.UI.K.Group.NicknameWindow:
            return 9;

          case TORTEVIO.UI.K.Group.OptionWindow:
            return 10;

          case TORTEVIO.UI.K.Group.PauseWindow:
            return 11;

          case TORTEVIO.UI.K.Group.PenguinHouse:
            return 12;

          case TORTEVIO.UI.K.Group.PopupWindow:
            return 13;

          case TORTEVIO.UI.K.Group.RankingPage:
            return 14;

          case TORTEVIO.UI.K.Group.ResultGame:
            return 15;

          case TORTEVIO.UI.K.Group.SelectCountryWindow:
            return 16;

          case TORTEVIO.UI.K.Group.SelectGame:
            return 17;

          case TORTEVIO.UI.K.Group.SelectLogin:
            return 18;

          case TORTEVIO.UI.K.Group.Shadow:
            return 19;

          case TORTEVIO.UI.K.Group.ShiningStar:
            return 20;
        }
        // A member outside the list also yields 0, which cannot be told apart from ContinueWindow.
        return 0;
      }

      /// <summary>
      /// Inverse of EnumToIndex; an index outside 0..20 returns default(Group) instead of throwing.
      /// </summary>
      public static TORTEVIO.UI.K.Group GetByIndex(int index)
      {
        switch (index)
        {
          case 0:
            return TORTEVIO.UI.K.Group.ContinueWindow;

          case 1:
            return TORTEVIO.UI.K.Group.DessertRunner;

          case 2:
            return TORTEVIO.UI.K.Group.ExplainGame;

          case 3:
            return TORTEVIO.UI.K.Group.GameStartEnd;

          case 4:
            return TORTEVIO.UI.K.Group.GemStoneCatch;

          case 5:
            return TORTEVIO.UI.K.Group.GemStoneMine;

          case 6:
            return TORTEVIO.UI.K.Group.LoadingPanel;

          case 7:
            return TORTEVIO.UI.K.Group.LogoPanel;

          case 8:
            return TORTEVIO.UI.K.Group.MainPage;

          case 9:
            return TORTEVIO.UI.K.Group.NicknameWindow;

          case 10:
            return TORTEVIO.UI.K.Group.OptionWindow;

          case 11:
            return TORTEVIO.UI.K.Group.PauseWindow;

          case 12:
            return TORTEVIO.UI.K.Group.PenguinHouse;

          case 13:
            return TORTEVIO.UI.K.Group.PopupWindow;

          case 14:
            return TORTEVIO.UI.K.Group.RankingPage;

          case 15:
            return TORTEVIO.UI.K.Group.ResultGame;

          case 16:
            return TORTEVIO.UI.K.Group.SelectCountryWindow;

          case 17:
            return TORTEVIO.UI.K.Group.SelectGame;

          case 18:
            return TORTEVIO.UI.K.Group.SelectLogin;

          case 19:
            return TORTEVIO.UI.K.Group.Shadow;

          case 20:
            return TORTEVIO.UI.K.Group.ShiningStar;
        }
        return default(TORTEVIO.UI.K.Group);
      }

      /// <summary>
      /// Checks against the enum's declared names by reflection and is case-sensitive. Unlike
      /// GetByText, it picks up new members without a switch edit. A null name throws
      /// ArgumentNullException.
      /// </summary>
      public static bool IsDefined(string name)
      {
        return System.Enum.IsDefined(typeof(TORTEVIO.UI.K.Group), name);
      }

      public static TORTEVIO.UI.K.Group Parse(string name)
      {
        // The IsDefined guard keeps System.Enum.Parse from throwing on an unknown name. Numeric
        // strings such as "5" also return default(Group) here, because IsDefined with a string
        // only matches names.
        if (!IsDefined(name)) return default(TORTEVIO.UI.K.Group);
        TORTEVIO.UI.K.Group e = (TORTEVIO.UI.K.Group)System.Enum.Parse(typeof(TORTEVIO.UI.K.Group), name);
        return e;
      }
    }

    public sealed class League
    {
      /// <summary>
      /// League's valid range is 1..3; index 0 maps to None, which GetByIndex returns but IsValid
      /// skips.
      /// </summary>
      public static int Begin
      {
        get { return 1; }
      }

      public static int End
      {
        get { return 4; }
      }

      /// <summary>
      /// Indices follow the order used in GetByIndex; a value outside the four listed cases returns
      /// 0, the same as None.
      /// </summary>
      public static int EnumToIndex(TORTEVIO.UI.K.League e)
      {
        switch (e)
        {
          case TORTEVIO.UI.K.League.None:
            return 0;

          case TORTEVIO.UI.K.League.MainPopup:
            return 1;

          case TORTEVIO.UI.K.League.MainUI:
            return 2;

          case TORTEVIO.UI.K.League.NotDefined:
            return 3;
        }
        return 0;
      }

      /// <summary>
      /// Out-of-range indices fall back to None, so GetByIndex(7) equals GetByIndex(0).
      /// </summary>
      public static TORTEVIO.UI.K.League GetByIndex(int index)
      {
        switch (index)
        {
          case 0:
            return TORTEVIO.UI.K.League.None;

          case 1:
            return TORTEVIO.UI.K.League.MainPopup;

          case 2:
            return TORTEVIO.UI.K.League.MainUI;

          case 3:
            return TORTEVIO.UI.K.League.NotDefined;
        }
        return TORTEVIO.UI.K.League.None;
      }
    }
  }
}
