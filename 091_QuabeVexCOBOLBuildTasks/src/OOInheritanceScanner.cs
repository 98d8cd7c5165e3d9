/*
 * Reads COBOL source files line by line to record the class each file defines, the class it
 * inherits from, and any file names those classes are mapped to. It then answers ancestry queries
 * from that record. ScanSource splits each line into tokens and passes them one at a time to the
 * handler chosen by _processLevel. Each handler may change the level and returns true to skip the
 * rest of the line. Scanning stops at the end of the file or once the level reaches Working. The
 * three dictionaries persist across calls, so one scanner gathers results for many files before
 * InheritanceList walks the parent chain.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Build.Tasks;
using Microsoft.Build.Utilities;
using System.Collections;
using Microsoft.Win32;

namespace QuabeVex.COBOL.BuildTasks
{
  public class OOInheritanceScanner
  {
    /// <summary>
    /// Maps a class's file name to its parent's file name, both upper-cased.
    /// </summary>
    private Dictionary<string, string> _inheritanceDictionary;
    private Dictionary<string, string> InheritanceDictionary
    {
      get { return _inheritanceDictionary; }
    }

    /// <summary>
    /// Maps a class file name to the source file that defines it, recorded only when the two names
    /// differ. FileDictionary holds the reverse mapping.
    /// </summary>
    private Dictionary<string, string> _sourceDicitionary;
    private Dictionary<string, string> SourceDictionary
    {
      get { return _sourceDicitionary; }
    }

    private Dictionary<string, string> _fileDicitionary;
    private Dictionary<string, string> FileDictionary
    {
      get { return _fileDicitionary; }
    }

    /// <summary>
    /// Per-scan state reset by ScanSource. The Name fields hold identifiers from the class header.
    /// The Filename fields start equal to them and can be replaced by a literal from the REPOSITORY
    /// or CLASS-CONTROL paragraph.
    /// </summary>
    private string className = string.Empty;
    private string parentName = string.Empty;

    private string classFilename = string.Empty;
    private string parentFilename = string.Empty;
    private string sourceFilename = string.Empty;

    /// <summary>
    /// classEntry tells ProcessClass_Entry whether the next literal belongs to the class or to its
    /// parent. ignorePeriod makes a handler skip the one period that follows its section keyword.
    /// ScanSource doesn't reset either of these two fields.
    /// </summary>
    ProcessLevel _processLevel;
    bool classEntry;
    bool ignorePeriod;

    #region Constructors
    public OOInheritanceScanner()
    {
      _inheritanceDictionary = new Dictionary<string, string>();
      _sourceDicitionary = new Dictionary<string, string>();
      _fileDicitionary = new Dictionary<string, string>();
    }
    #endregion

    #region Constants
    const string KW_WORKING_STORAGE = "WORKING-STORAGE";
    const string KW_CLASS_ID = "CLASS-ID";
    const string KW_INTERFACE_ID = "INTERFACE-ID";
    const string KW_CLASS_CONTROL = "CLASS-CONTROL";
    const string KW_REPOSITORY = "REPOSITORY";
    const string KW_INHERITS = "INHERITS";
    const string KW_INHERITING = "INHERITING";
    const string KW_EXTEND = "EXTEND";
    const string KW_ABSTRACT = "ABSTRACT";
    const string KW_EXTERNAL = "EXTERNAL";
    const string KW_DATA = "DATA";
    const string KW_IS = "IS";
    const string KW_PRIVATE = "PRIVATE";
    const string KW_PROTECTED = "PROTECTED";
    const string KW_FROM = "FROM";
    const string KW_WITH = "WITH";

    const char CH_COMMENT = '*';
    const char CH_DOUBLE_QUOTE = '\"';
    const char CH_SINGLE_QUOTE = '\'';
    const char CH_PERIOD = '.';
    const char CH_SPACE = ' ';

    readonly string ST_COMMENT = CH_COMMENT.ToString();
    readonly string ST_DOUBLE_QUOTE = CH_DOUBLE_QUOTE.ToString();
    readonly string ST_SINGLE_QUOTE = CH_SINGLE_QUOTE.ToString();
    readonly string ST_PERIOD = CH_PERIOD.ToString();
    #endregion

    public bool ScanSource(string fileName, SourceFormat sourceFormat)
    {
      if (!File.Exists(fileName))
        return (false);

      _processLevel = ProcessLevel.File;
      className = string.Empty;
      parentName = string.Empty;

      classFilename = string.Empty;
      parentFilename = string.Empty;
      // Upper-casing the file's own name lets it be compared with class names, which are
      // upper-cased too.
      sourceFilename = Path.GetFileNameWithoutExtension(fileName).ToUpper();

      // File.ReadLines reads lazily, so leaving the loop at Working stops reading the rest of the
      // file.
      IEnumerable<string> lines = File.ReadLines(fileName);

      foreach (string line in lines)
      {
        bool done = false;

        List<COBOLToken> tokens = TokenizeLine(line, sourceFormat);
        foreach (COBOLToken tok in tokens)
        {
          switch (_processLevel)
          {
            case ProcessLevel.File:
              done = ProcessFile(tok);
              break;

            case ProcessLevel.Class_Id:
              done = ProcessClass_Id(tok);
              break;

            case ProcessLevel.Inherits:
              done = ProcessInherits(tok);
              break;

            case ProcessLevel.Class_Control:
              done = ProcessClass_Control(tok);
              break;

            case ProcessLevel.Class_Control_Entry:
              done = ProcessClass_Entry(tok);
              break;
          }

          // A handler returning true abandons the rest of this line's tokens, for example after a
          // comment token or the period that closes a section.
          if (done)
            break;
        }

        if (_processLevel == ProcessLevel.Working)
          break;
      }

      // Dictionary.Add throws if an earlier scan on this instance already recorded the same key.
      if (!string.IsNullOrEmpty(classFilename) && classFilename != sourceFilename)
      {
        SourceDictionary.Add(classFilename, sourceFilename);
        FileDictionary.Add(sourceFilename, classFilename);
      }
      // A file ACCT.cbl declaring class ACCOUNT that inherits BASE records ACCOUNT to ACCT, ACCT
      // to ACCOUNT, and ACCOUNT to BASE.
      if (!string.IsNullOrEmpty(classFilename) && !string.IsNullOrEmpty(parentFilename))
        InheritanceDictionary.Add(classFilename, parentFilename);
      return (true);
    }

    #region Level - File
    /// <summary>
    /// WORKING-STORAGE ends the scan. CLASS-ID or INTERFACE-ID enters the header, and CLASS-CONTROL
    /// or REPOSITORY enters the name-mapping paragraph. Each of these sets ignorePeriod so the
    /// period right after the keyword is passed over.
    /// </summary>
    bool ProcessFile(COBOLToken token)
    {
      switch (token.Type)
      {
        case COBOLTokenType.WORD:
          string word = token.Value.ToUpper();
          if (string.Equals(word, KW_WORKING_STORAGE))
          {
            _processLevel = ProcessLevel.Working;
            return (true);
          }
          if (string.Equals(word, KW_CLASS_ID) || string.Equals(word, KW_INTERFACE_ID))
          {
            _processLevel = ProcessLevel.Class_Id;
            ignorePeriod = true;
            return (false);
          }
          if (string.Equals(word, KW_CLASS_CONTROL) || string.Equals(word, KW_REPOSITORY))
          {
            _processLevel = ProcessLevel.Class_Control;
            ignorePeriod = true;
            return (false);
          }
          break;

        case COBOLTokenType.COMMENT:
          return (true);

        case COBOLTokenType.PERIOD:
          if (_processLevel == ProcessLevel.Class_Control)
          {
            _processLevel = ProcessLevel.Working;
            return (true);
          }
          break;

        case COBOLTokenType.EOL:
          return (true);
      }

      return (false);
    }
    #endregion

    #region Level - ClassID
    /// <summary>
    /// The first word that isn't a listed modifier becomes the class name, and INHERITS, INHERITING
    /// or EXTEND switches to reading the parent. Tracing "CLASS-ID. Account INHERITS Base.": the
    /// first period is ignored and ACCOUNT is captured. INHERITS then moves to ProcessInherits,
    /// which captures BASE and returns to File level, where the final period has no effect.
    /// </summary>
    bool ProcessClass_Id(COBOLToken token)
    {
      switch (token.Type)
      {
        case COBOLTokenType.WORD:
          string word = token.Value.ToUpper();
          if (string.Equals(word, KW_INHERITS) || string.Equals(word, KW_INHERITING) || string.Equals(word, KW_EXTEND))
            _processLevel = ProcessLevel.Inherits;
          else
            if (!string.Equals(word, KW_ABSTRACT) && !string.Equals(word, KW_EXTERNAL) &&
              !string.Equals(word, KW_DATA) && !string.Equals(word, KW_IS) &&
              !string.Equals(word, KW_PRIVATE) && !string.Equals(word, KW_PROTECTED) &&
              !string.Equals(word, KW_FROM) && string.IsNullOrEmpty(className))
          {
            className = word;
            classFilename = word;
          }
          break;

        case COBOLTokenType.COMMENT:
          return (true);

        // The first period after the keyword is skipped. A later period ends a header that has no
        // parent clause and returns to File level.
        case COBOLTokenType.PERIOD:
          bool done = false;
          if (!ignorePeriod)
          {
            _processLevel = ProcessLevel.File;
            done = true;
          }
          ignorePeriod = false;
          return (done);

        case COBOLTokenType.EOL:
          return (true);
      }

      return (false);
    }
    #endregion

    #region Level - Inherits
    /// <summary>
    /// The first non-modifier word becomes the parent, and control drops straight back to File
    /// level, so any later words in the clause reach ProcessFile.
    /// </summary>
    bool ProcessInherits(COBOLToken token)
    {
      switch (token.Type)
      {
        case COBOLTokenType.WORD:
          string word = token.Value.ToUpper();
          if (!string.Equals(word, KW_WITH) && !string.Equals(word, KW_DATA) && !string.Equals(word, KW_IS) &&
            !string.Equals(word, KW_PROTECTED) && !string.Equals(word, KW_ABSTRACT) && !string.Equals(word, KW_EXTERNAL) && 
            !string.Equals(word, KW_FROM) && string.IsNullOrEmpty(parentName))
          {
            parentName = word;
            parentFilename = word;
            _processLevel = ProcessLevel.File;
          }
          break;

        case COBOLTokenType.COMMENT:
          return (true);

        case COBOLTokenType.PERIOD:
          _processLevel = ProcessLevel.File;
          return (true);

        case COBOLTokenType.EOL:
          return (true);
      }

      return (false);
    }
    #endregion

    #region Level - ClassControl
    /// <summary>
    /// Watches for the class or parent name captured earlier, then waits for its literal. If the
    /// two names are equal, the class entry wins because its check comes second. After the period
    /// that follows the keyword, the next period moves to Working and ends the scan.
    /// </summary>
    bool ProcessClass_Control(COBOLToken token)
    {
      switch (token.Type)
      {
        case COBOLTokenType.WORD:
          string word = token.Value.ToUpper();
          if (string.Equals(word, parentName))
          {
            classEntry = false;
            _processLevel = ProcessLevel.Class_Control_Entry;
          }
          if (string.Equals(word, className))
          {
            classEntry = true;
            _processLevel = ProcessLevel.Class_Control_Entry;
          }
          break;

        case COBOLTokenType.COMMENT:
          return (true);

        case COBOLTokenType.PERIOD:
          bool done = false;
          if (!ignorePeriod)
          {
            _processLevel = ProcessLevel.Working;
            done = true;
          }
          ignorePeriod = false;
          return (done);

        case COBOLTokenType.EOL:
          return (true);
      }

      return (false);
    }
    #endregion

    #region Level - ClassEntry
    /// <summary>
    /// The first literal after the matched name becomes that entry's file name. For example, Base
    /// IS CLASS "basefile" gives BASEFILE, and the words in between are ignored. A period here ends
    /// the scan.
    /// </summary>
    bool ProcessClass_Entry(COBOLToken token)
    {
      switch (token.Type)
      {
        case COBOLTokenType.LITERAL:
          string word = token.Value.ToUpper();
          if (classEntry)
            classFilename = word;
          else
            parentFilename = word;
          _processLevel = ProcessLevel.Class_Control;
          break;

        case COBOLTokenType.COMMENT:
          return (true);

        case COBOLTokenType.PERIOD:
          _processLevel = ProcessLevel.Working;
          return (true);

        case COBOLTokenType.EOL:
          return (true);
      }

      return (false);
    }
    #endregion

    #region Parsing
    /// <summary>
    /// Every line gets a final EOL token, even an empty line, so each handler sees the end of the
    /// line.
    /// </summary>
    List<COBOLToken> TokenizeLine(string sourceLine, SourceFormat sourceFormat)
    {
      List<COBOLToken> tokens = new List<COBOLToken>();

      List<string> tokenStrings = SplitLine(sourceLine, sourceFormat);
      foreach (string token in tokenStrings)
      {
        // A leading asterisk makes a COMMENT token. A leading quote makes a LITERAL, a lone or
        // trailing period makes a PERIOD token, and anything else is a WORD.
        if (token.StartsWith(ST_COMMENT))
          tokens.Add(new COBOLToken() { Type = COBOLTokenType.COMMENT, Value = token });

        else if (token.StartsWith(ST_DOUBLE_QUOTE) || token.StartsWith(ST_SINGLE_QUOTE))
        {
          if (token.EndsWith(ST_PERIOD))
          {
            // A literal ending in a period loses its first character and its last two, and a
            // separate PERIOD token follows it.
            tokens.Add(new COBOLToken() { Type = COBOLTokenType.LITERAL, Value = token.Substring(1, token.Length - 3) });
            tokens.Add(new COBOLToken() { Type = COBOLTokenType.PERIOD, Value = string.Empty });
          }
          else
          {
            // The last character is dropped only when it matches the opening quote. An
            // unterminated literal keeps everything after the opening quote: 'ab gives ab.
            tokens.Add(new COBOLToken() { Type = COBOLTokenType.LITERAL, Value = (token.Length > 1 && token[token.Length - 1] == token[0]) ? token.Substring(1, token.Length - 2) : token.Substring(1) });
          }
        }
        else if (token.Equals(ST_PERIOD))
          tokens.Add(new COBOLToken() { Type = COBOLTokenType.PERIOD, Value = string.Empty });

        else if (token.EndsWith(ST_PERIOD))
        {
          tokens.Add(new COBOLToken() { Type = COBOLTokenType.WORD, Value = token.Substring(0, token.Length - 1) });
          tokens.Add(new COBOLToken() { Type = COBOLTokenType.PERIOD, Value = string.Empty });
        }
        else
          tokens.Add(new COBOLToken() { Type = COBOLTokenType.WORD, Value = token });
      }

      tokens.Add(new COBOLToken() { Type = COBOLTokenType.EOL, Value = string.Empty });
      return (tokens);
    }

    /// <summary>
    /// Only the space character separates words, so tabs stay inside words. Quoted literals and
    /// anything from an asterisk onward are kept whole. In fixed format only columns 7 to 72 are
    /// kept: an 80-character line yields 66 characters, a 10-character line yields its last 4, and
    /// a line of 6 or fewer yields nothing. A comment line then starts with its indicator asterisk.
    /// </summary>
    List<string> SplitLine(string sourceLine, SourceFormat sourceFormat)
    {
      // Fixed format: columns 1-6 hold the sequence number and 73-80 the identification area.
      if (sourceFormat == SourceFormat.Fixed)
        sourceLine = sourceLine.Length > 72 ? sourceLine.Substring(6, 66) : sourceLine.Length > 6 ? sourceLine.Substring(6) : string.Empty;

      List<string> list = new List<string>();
      int wordStart = -1;

      // lastQuote records which quote opened the current literal, so the other kind of quote
      // inside it counts as ordinary text.
      char lastQuote = CH_SPACE;
      int index = 0;

      // ignoreWhiteSpace is true inside a literal, so spaces don't split it. ignoreRemaining is
      // set by the first asterisk.
      bool ignoreWhiteSpace = false;
      bool ignoreRemaining = false;

      foreach (char ch in sourceLine)
      {
        switch (ch)
        {
          case CH_SINGLE_QUOTE:
          case CH_DOUBLE_QUOTE:
            if (!ignoreRemaining)
            {
              if (ignoreWhiteSpace)
              {
                // If we've hit a second unescaped closing quote we should finish the literal yet we could be mid-literal.
                if (ch == lastQuote && !ignoreRemaining)
                {
                  // The substring includes both quotes. For 'AB' opening at index 3, the close at
                  // index 6 gives length 3 plus 1, so all four characters are kept.
                  int literalLength = index - wordStart;
                  list.Add(sourceLine.Substring(wordStart, literalLength + 1));
                  ignoreWhiteSpace = false;
                  wordStart = -1;
                  break;
                }
              }
              else
              {
                wordStart = index;
                lastQuote = ch;
                ignoreWhiteSpace = true;
                break;
              }
            }
            break;

          case CH_SPACE:
            if (!ignoreWhiteSpace)
            {
              if (!ignoreRemaining && wordStart > -1)
              {
                int wordLength = index - wordStart;
                list.Add(sourceLine.Substring(wordStart, wordLength));
                wordStart = -1;
              }
            }
            break;

          // An asterisk with no word in progress starts a comment token. Inside a word it stops
          // later spaces from ending that word, so the word runs to the end of the line.
          case CH_COMMENT:
            ignoreRemaining = true;
            if (wordStart == -1)
              wordStart = index;
            break;

          default:
            if (wordStart == -1)
              wordStart = index;
            break;
        }
        index++;
      }

      // Adds the final word, literal or comment, which has no trailing space to end it.
      if (wordStart > -1)
      {
        if (index >= wordStart)
        {
          int wordLength = index - wordStart;

          if (wordLength == 0)
            wordLength = 1;

          list.Add(sourceLine.Substring(wordStart, wordLength));
        }
      }
      return list;
    }
    #endregion

    #region Dependency Tracking
    /// <summary>
    /// Returns a class's ancestors root first, without the class itself. With ACCOUNT to BASE and
    /// BASE to ROOT recorded, InheritanceList("account") gives ROOT, BASE. When findSourceName is
    /// true, the starting name is first mapped from source file to class file. Each ancestor is
    /// then reported by its source file name where one was recorded.
    /// </summary>
    public List<string> InheritanceList(string fileName, bool findSourceName = false)
    {
      List<string> names = new List<string>();
      string filename;
      bool noMatch = true;
      bool rs;

      string programToFind = fileName.ToUpper();
      if (findSourceName)
      {
        if (_fileDicitionary.TryGetValue(programToFind, out string foundFilename))
          programToFind = foundFilename;
      }

      // The loop runs while a parent is found. A parent already in the list stops it, so a cycle
      // such as A to B to A ends rather than repeating.
      while (noMatch)
      {
        noMatch = _inheritanceDictionary.TryGetValue(programToFind, out filename);
        if (noMatch)
        {
          if (names.Contains(findSourceName && _sourceDicitionary.TryGetValue(filename, out string seenName) ? seenName : filename))
            noMatch = false;
          else
          {
            if (findSourceName)
            {
              rs = _sourceDicitionary.TryGetValue(filename, out string oldName);
              if (rs)
                names.Add(oldName);
              else
                names.Add(filename);
            }
            else
              names.Add(filename);

            // The walk continues from the class file name, even when the source name was the one
            // added.
            programToFind = filename;
          }
        }
      }

      names.Reverse();
      return (names);
    }
    #endregion
  }
}
