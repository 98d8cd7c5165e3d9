using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuabeVex.Modernization.IxsalioGen
{
  /// <summary>
  /// Represents a collection of ScreenControlAttribute objects (such as found in ACCEPT_DISPLAY_OPTS = xxx, yyy, ...). Only one attribute of the same WithEnum setting is stored. 
  /// </summary>
  /// <remarks>
  /// 
  /// Since the modern world does not have one unified setting for these options, impose ScreenControlAttribute. <p/>
  /// ACCEPT_DISPLAY_OPTS = xxx, yyy, .... with two exceptions. PROMPT can have a string that is optionally suffixed. So
  /// ACCEPT_DISPLAY_OPTS = PROMPT = "°"
  /// means that during an Accept/Display statement, put the value of PROMPTACCEPTDISPLAY on the screen, and follow that with PROMPT. Also, ERASE both clears the display to null and also places the cursor at 0,0 (if the next Accept/Display statement does not explicitly specify a location.
  /// </remarks>
  public class ScreenControlAttributes
  {
    private List<ScreenControlAttribute> _attrs;

    /// <summary>
    /// Update the List as an add, or remove the existing enum and add it anew.
    /// </summary>
    /// <param name="attrParm"></param>
    public void Set( ScreenControlAttribute attrParm )
    {
      // At most one attribute per WithType is ever held, so a later option replaces an earlier one
      // for the same type. For example "BEEP, NOBEEP" leaves BELL off, and the replacement moves
      // to the end of the list.
      var existingAttr = _attrs.FirstOrDefault( x => x.WithType == attrParm.WithType );
      if (existingAttr == null)
      {
        _attrs.Add( attrParm );
        return;
      }
      // Remove and Add rather than replacing in place, so the newest setting always ends up last
      // and ToString lists options in the order they were last set.
      _attrs.Remove( existingAttr );
      _attrs.Add( attrParm );
    }
    public ScreenControlAttributes()
    {
      _attrs = new List<ScreenControlAttribute>();
    }


    /// <summary>
    /// For debugging purposes, make a pretty string
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The output holds the attributes separated by single spaces in list order, with no leading
      // or trailing space. An empty collection gives an empty string.
      StringBuilder sb = new StringBuilder();
      bool first = true;
      foreach (ScreenControlAttribute sca in _attrs)
      {
        if (first == false)
        {
          sb.Append( " " );
        }
        else
        {
          first = false;
        }
        sb.Append( sca.ToString() );
      }
      return sb.ToString();
    }

    /// <summary>
    /// The caller parses the point in the ControlString where the next screen control option is. The screen control options are allowed multiple times in one program, so it is
    /// convenient to have one routine to manage the intitalation.
    /// </summary>
    /// <param name="Control"></param>
    /// <returns></returns>
    public static ScreenControlAttributes Parse( string Control )
    {
      // ScreenControlAttributes  for Acucobol, splitting these options out and storing them in control attributes allows them to be multiple occurring in the same program.
      // "ACCEPT_DISPLAY_OPTS", These Options go in here in the .cfg This item does not require the term.extfh line
      // "CONTROL AREA FOR SCREEN-CONTROL", -- doesn't seem to have a modern analog of this.

      ScreenControlAttributes attrs = new ScreenControlAttributes();

      ScreenControlAttribute attr;
      string key = null, val = null;


      // For splitting up assignments such as ACCEPT_DISPLAY_OPTS = WHITE => SCREEN-COLOR-FIELD.


      // Since issue here is to get into the framework-set form, not into the true semantics ofthe solbenorSmartScreens, I am not going to test for the order of the various solbenor-options, even though it is in fact required.
      // Splitting up pairs such as foo = bar, I refer to foo as key, even though the key is hard to justify.
      string[] opts = Control.Split( new char[] { ',' } );
      // NotFound marks both DEFAULT and an unknown colour name, so neither produces a colour
      // attribute and any earlier colour setting stays in force.
      const int NotFound = -1;
      Dictionary<string, int> colorsCodeToScreenColor = new Dictionary<string, int>
      {
            { "DEFAULT", NotFound },
            { "BLACK", 0 },
            { "BLUE", 1 },
            { "GREEN", 2 },
            { "CYAN", 3 },
            { "RED", 4 },
            { "MAGENTA", 5 },
            { "BROWN", 6 },
            { "WHITE", 7 }
      };
      // Each comma-separated piece is handled on its own. An empty string, a trailing comma or an
      // unknown key produces no attribute and is skipped silently.
      foreach (string opt in opts)
      {
        attr = null;
        int equalsPos = opt.IndexOf( '=' );
        if (equalsPos >= 0)
        {
          // Spaces are removed and the key upper-cased, so " no beep =" and "NOBEEP" match the
          // same case. The value keeps its spaces and case; only FCOLOR and BCOLOR trim and
          // upper-case it.
          key = opt.Substring( 0, equalsPos ).ToUpper().Replace( " ", null );

          val = opt.Substring( equalsPos + 1 );
        }
        else
        {
          key = opt.ToUpper().Replace( " ", null );
          val = null;
        }
        // Options with no matching case leave attr null and are dropped.
        switch (key)
        {
          // ERASE, NOERASE - these set the signal to clear the display before an accept/display statement. On SOLBENOR displays, they then reposition the cursor to 0,0.
          // 6.3 56.25 How to clear the screen. The simplest method is to issue the following line in your program: ACCEPT_DISPLAY_OPTS = ERASE
          case "ERASE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ERASESCREEN, true );
            break;

          // 6.2  ERASEEOL: Erase one line.
          //        (ref: https://stackoverflow.com/questions/8946808/can-console-clearing-be-more-difficult-than-it-should-be-in-net ) 
          case "ERASEEOL":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ERASEEOL, true );
            break;

          case "ERASEEOS":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ERASEEOS, true );
            break;
          // NOERASE shares the ERASESCREEN type with ERASE, so whichever comes later in the string
          // wins.
          case "NOERASE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ERASESCREEN, false );
            break;


          // BELL is a noun! BEEP is a verb!!! 
          // 'BEEP' - Ring the audible alarnm during each screen I/O operation; in the Modernized form, the sound is made for every accept/display/multiSceen activity on screen.
          case "BEEP":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.BELL, true );
            break;
          case "NOBEEP":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.BELL, false );
            break;


          // HiLite = LRM Screen Section Clause  SCREEN-CONTROL DISPLAY ATTRIBUTES = HIGH
          // BOLD = SCREEN SECTION Clause HIGH
          // HIGH and LOW, The default state of Character Attributes Field is LOW.SCREEN-INTENSITY - SCREEN SECTION Clause LOW
          case "HIGH":
            // HIGH and LOW use separate types, so both can be present at once; neither clears the
            // other.
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.HILITE, true );
            break;
          case "LOW":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.LOLITE, true );
            break;

          case "STANDARD":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.STANDARDOBJECT, true );
            break;

          // OFF is handled the same as SECURE.
          case "OFF":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.SECURE, true );
            break;

          case "BLINK":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.BLINK, true );
            break;
          case "NOBLINK":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.BLINK, false );
            break;

          case "REVERSE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.REVERSE, true );
            break;
          case "NOREVERSE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.REVERSE, false );
            break;

          case "TAB":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.TAB, true );
            break;
          case "NOTAB":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.TAB, false );
            break;

          // 11.3.5 PROMPT-CHARACTER  
          // PROMPT with no value just turns it on; PROMPT with a value sets that string. NOPROMPT turns it off.
          case "PROMPT":
            // PROMPT with no "=" stores true. "PROMPT = x" stores the raw text after the "=",
            // including any leading spaces, because val is not trimmed.
            if (val == null)
            {
              attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.PROMPT, true );
            }
            else
            {
              attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.PROMPT, val.Substring( 0 ) );
            }
            break;
          case "NOPROMPT":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.PROMPT, false );
            break;

          case "CONVERT":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.CONVERT, true );
            break;
          case "NOCONVERT":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.CONVERT, false );
            break;

          case "UPDATE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UPDATE, true );
            break;
          case "NOUPDATE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UPDATE, false );
            break;

          // ECHO is always implicitly set; NOECHO does not turn it off.
          case "ECHO":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ECHO, true );
            break;
          // NOECHO stores ECHO true, the same as ECHO, so echo can never be switched off by this
          // option.
          case "NOECHO": // not observed.
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ECHO, true );
            break;

          case "UPPER":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UPPER, true );
            break;
          case "NOUPPER":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UPPER, false );
            break;

          case "LOWER":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.LOWER, true );
            break;
          case "NOLOWER":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.LOWER, false );
            break;

          case "UNDERLINE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UNDERLINE, true );
            break;
          case "NOUNDERLINE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.UNDERLINE, false );
            break;

          // LEFT, RIGHT, & CENTERED
          case "LEFT":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.OutputLeft, true );
            break;
          case "RIGHT":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.OutputRight, true );
            break;
          case "CENTERED":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.OutputCentered, true );
            break;
          // NOJUST clears only OutputLeft. OutputRight and OutputCentered are separate types, so a
          // RIGHT or CENTERED set earlier stays in force.
          case "NOJUST":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.OutputLeft, false );
            break;

          case "SAME":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.SAME, true );
            break;

          // 12.9.1.4.11 SECURE: The GUI library sets this primary attribute.
          case "SECURE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.SECURE, true );
            break;
          case "NOSECURE":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.SECURE, false );
            break;

          // ForegroundColorElement = SCREEN-COLOR
          // SOLBENOR codes: BLACK, BLUE, GREEN, CYAN, RED, MAGENTA, BROWN, WHITE and DEFAULT
          case "FCOLOR":
            int foreColor;
            // For example "FCOLOR = cyan" trims to "CYAN" and stores 3, and "FCOLOR=WHITE" stores
            // 7.
            if (val == null || !colorsCodeToScreenColor.TryGetValue( val.Trim().ToUpper(), out foreColor ))
            {
              foreColor = NotFound;
            }
            // DEFAULT maps to NotFound, so "FCOLOR = DEFAULT" ends up here and leaves the
            // foreground colour unchanged rather than resetting it. The same holds for "FCOLOR"
            // with no value and for unlisted names.
            if (foreColor <= NotFound)
            {
              break;
            }
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.ForegroundColor, foreColor );
            break;

          // BackgroundColorElement = SCREEN-COLOR
          case "BCOLOR":
            int backgroundColor;
            // The lookup rules match FCOLOR. For example "BCOLOR = blue" stores 1.
            if (val == null || !colorsCodeToScreenColor.TryGetValue( val.Trim().ToUpper(), out backgroundColor ))
            {
              backgroundColor = NotFound;
            }
            if (backgroundColor <= NotFound)
            {
              break;
            }
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.BackgroundColor, backgroundColor ); ;
            break;

          case "GRAPHICS":
            attr = new ScreenControlAttribute( AcceptDisplayWithEnumType.Graphical, true );
            break;
        }
        // Only recognised options reach Set, so an unrecognised option never disturbs an earlier
        // setting.
        if (attr != null)
        {
          attrs.Set( attr );
        }
      }

      return attrs;
    }
  }

  [Serializable]
  public class ScreenDefinitions
  {
    /// <summary>
    /// No-param constructor exists, but the only instance folks get is the one that uses the param constructr
    /// </summary>
    private readonly IList<SolbenorScreenDefinition> _screenDefs = null;
    public ScreenDefinitions()
    {
      _screenDefs = new List<SolbenorScreenDefinition>();
    }

    /// <summary>
    /// Create a ScreenDef for each screen that is managed via SCREEN SECTION's Control on the current Source Program.
    /// </summary>
    public ScreenDefinitions( string defaultNamespace, ScreenSectionType screenSect, CobolStructType module, CobolComponent ixsalioGen )
    {
      // Wrapping Cobol should never reach this code.
      if (!(module is IProceduralCobolModule))
      {
        // Returning here leaves _screenDefs null, so ScreenCount reports 0, while ScreenNames,
        // XamlNames, the lookups and GetScreenWindowPairs throw NullReferenceException when
        // enumerated.
        return; // bad call from caller
      }
      // The check above tests IProceduralCobolModule but this cast is to IDataCobolModule; the
      // module must implement both, or the cast throws InvalidCastException.
      var pcm = (IDataCobolModule)module;

      _screenDefs = new List<SolbenorScreenDefinition>();
      // Each screen is added to the list before its settings are retrieved and it is initialised,
      // so an exception part way through leaves a screen in the list that was not fully set up.
      foreach (ScreenDataItemType screenGroup in screenSect.TopLevelScreens)
      {
        var tScreenDef = new SolbenorScreenDefinition( screenGroup, module, ixsalioGen );
        _screenDefs.Add( tScreenDef );
        // Windows are looked up by the screen group's CID, and the display settings are retrieved
        // before InitializeScreenDef runs.
        var windowsOfScreen = screenSect.GetWindowsOfScreen( screenGroup.CID );
        tScreenDef.RetrieveInitialDisplaySettings( pcm.DataDiv, windowsOfScreen, module );
        tScreenDef.InitializeScreenDef(defaultNamespace, ixsalioGen, pcm.DataDiv, screenGroup, module );
      }
    }

    public int ScreenCount()
    {
      if (_screenDefs == null)
      {
        return 0;
      }
      return _screenDefs.Count();
    }
    public IEnumerable<string> ScreenNames() => _screenDefs.Select( sd => sd.ScreenName );
    public IEnumerable<string> XamlNames() => _screenDefs.Select( sd => sd.XamlName );

    /// <summary>
    /// The match ignores case under the current culture and returns the first match, or null when
    /// none is found. This throws if any stored ScreenName is null.
    /// </summary>
    public SolbenorScreenDefinition GetScreenByName( string solbenorScreenName ) => _screenDefs.FirstOrDefault( sd => sd.ScreenName.Equals( solbenorScreenName, StringComparison.CurrentCultureIgnoreCase ) );

    public SolbenorScreenDefinition GetScreenByXamlName( string xamlName ) => _screenDefs.FirstOrDefault( sd => sd.XamlName.Equals( xamlName, StringComparison.CurrentCultureIgnoreCase ) );

    /// <summary>
    /// This returns an empty list when no screen matches. It throws if any screen's HandleId is
    /// null, even though GetScreenWindowPairs allows a blank one.
    /// </summary>
    public IList<SolbenorScreenDefinition> GetScreensByWindowHandle( string windowHandleId ) => _screenDefs.Where( sd => sd.HandleId.Equals( windowHandleId, StringComparison.CurrentCultureIgnoreCase ) ).ToList();

    /// <summary>
    /// There is one tuple per screen in (XamlName, ScreenName, HandleId) order. A blank or
    /// whitespace HandleId is reported as null.
    /// </summary>
    public IEnumerable<Tuple<string, string, string>> GetScreenWindowPairs()
    {
      foreach (var sd in _screenDefs)
      {
        if (!string.IsNullOrWhiteSpace( sd.HandleId ))
        {
          yield return new Tuple<string, string, string>( sd.XamlName, sd.ScreenName, sd.HandleId );
        }
        else
        {
          yield return new Tuple<string, string, string>( sd.XamlName, sd.ScreenName, null );
        }
      }
    }
  }

  /// <summary>
  /// Represents a screen, with its displayed information, and some information about the behavior of the data elements that make up the displayed information.
  /// </summary>
  [Serializable()]
  [System.Diagnostics.DebuggerDisplay( "{ScreenName.XamlizeName()}, ID={ScreenId}, WindowType={WindowType}, Title={Title}, " +
      "Controls={SolbenorScreenControls.Count}, ImmediateControls={SolbenorImmediateScreenControls.Count}, SubScreens={SubScreens.Count},ImmediateSubScreens={ImmediateSubScreens.Count}" )]
  public class SolbenorScreenDefinition : LegacyScreenDefinition
  {
    /// <summary>
    /// The exception procedures are set only when the screen marks them as specified; otherwise
    /// they stay null.
    /// </summary>
    public SolbenorScreenDefinition( ScreenDataItemType screen, CobolStructType module, CobolComponent ixsalioGen ) : base( screen, module, ixsalioGen )
    {
      if (screen.ExceptionStartSpecified)
      {
        ExceptionStartProc = screen.ExceptionStart.Procedure();
      }
      if (screen.ExceptionEndSpecified)
      {
        ExceptionEndProc = screen.ExceptionEnd.Procedure();
      }
    }

    // SOLBENOR specific
    public ProcedureType ExceptionStartProc { get; private set; }
    public ProcedureType ExceptionEndProc { get; private set; }


  }
}
