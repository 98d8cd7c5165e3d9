/*
 * Reports the outcome of loading and saving code-analysis rules as status objects, and keeps a
 * per-language tree of rules built from XML files. RulesManager2 drives the work: each load clears
 * the RootNode tree, can re-read user settings through UserManager, reads the precanned rules file
 * and then every *.xml file in the repository folder, and finally folds user edits back into the
 * tree. Each step reports a Status, and these are gathered into a MultiStatus whose severity is
 * the highest among its children, so a caller checks one result. UserManager keeps one settings
 * object that loading, merging and saving share. ProgramLanguageUtil maps the language names found
 * in rule files to ProgramLanguage values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using QuabeVex.COBOL;
using QuabeVex.Util.String;
using QuabeVex.Util.IO;
using com.quabevex.commonide.@internal.ea.rules;
using com.quabevex.commonide.@internal.ea.rules.user;
namespace com.quabevex.commonide.ea {
  /// <summary>
  /// A status that owns a list of child statuses and keeps its own severity at the highest child
  /// severity seen. Because CANCEL (8) is the largest value, one cancelled child outranks any
  /// number of errors.
  /// </summary>
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  public class MultiStatus : global::com.quabevex.commonide.ea.Status {
    /// <summary>
    /// Created by the two-argument constructor, which the list constructor chains to before it adds
    /// any child.
    /// </summary>
    private global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> _children;
    /// <summary>
    /// Throws on a null list or a null child before any child is added. The children are copied
    /// into this status's own list, so later changes to the caller's list have no effect here.
    /// Example: children with severities 1, 4 and 2 start from the base severity 0 and end at 4
    /// (ERROR).
    /// </summary>
    public MultiStatus(global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> newChilren, string message, global::System.Exception exception) : this(message, exception) {
      if(newChilren == null) {
        throw new global::System.Exception("Illegal children parameter");
      }
      int actualStatusValue = this.Severity;
      foreach(global::com.quabevex.commonide.ea.IStatus childValue in newChilren) {
        if(childValue == null) {
          throw new global::System.Exception("Illegal child status");
        }
        int childStatusValue = childValue.Severity;
        if(childStatusValue > actualStatusValue) {
          actualStatusValue = childStatusValue;
        }
      }
      foreach(global::com.quabevex.commonide.ea.IStatus childValue in newChilren) {
        _children.Add(childValue);
      }
      this.SetSeverity(actualStatusValue);
    }
    /// <summary>
    /// Starts at OK (0); from then on, severity only rises as children are added.
    /// </summary>
    public MultiStatus(string message, global::System.Exception exception) : base(0, message, exception) {
      _children = new global::System.Collections.Generic.List<global::com.quabevex.commonide.ea.IStatus>();
    }
    /// <summary>
    /// Appends the child and raises this status's severity to the child's when it is higher. It
    /// never lowers it, so adding an OK child to an ERROR status leaves it at ERROR.
    /// </summary>
    public virtual void Add(global::com.quabevex.commonide.ea.IStatus status) {
      if(status == null) {
        throw new global::System.Exception("Illegal status parameter");
      }
      _children.Add(status);
      int statusValue = status.Severity;
      if(statusValue > this.Severity) {
        this.SetSeverity(statusValue);
      }
    }

    /// <summary>
    /// Adds the children of the given status, not the status itself. For a plain Status,
    /// GetChildren is empty, so nothing is added.
    /// </summary>
    public virtual void AddAll(global::com.quabevex.commonide.ea.IStatus status) {
      if(status == null) {
        throw new global::System.Exception("Illegal status parameter");
      }
      foreach(global::com.quabevex.commonide.ea.IStatus child in status.GetChildren()) {
        this.Add(child);
      }
    }

    /// <summary>
    /// Returns the list field itself rather than a copy, so callers see children that are added
    /// later.
    /// </summary>
    public override global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> GetChildren() {
      global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> retVal = _children;
      return retVal;
    }

    public override bool IsMultiStatus() {
      bool retVal = true;
      return retVal;
    }

    /// <summary>
    /// A plain status is kept as one child, but a multi-status is flattened one level by adding its
    /// children. Grandchildren stay nested inside those children.
    /// </summary>
    public virtual void Merge(global::com.quabevex.commonide.ea.IStatus status) {
      if(status == null) {
        throw new global::System.Exception("Illegal status parameter");
      }
      if(!status.IsMultiStatus()) {
        this.Add(status);
      }
      else {
        this.AddAll(status);
      }
    }
    /// <summary>
    /// Example: a status with message m and no children gives 'Status OK: m children=[]'. With
    /// children, a space follows the bracket, and each child's text is appended with no separator.
    /// </summary>
    public override string ToString() {
      string retVal = base.ToString();
      retVal = retVal + " children=[";
      if(this.GetChildren().Count > 0) {
        retVal = retVal + " ";
      }
      foreach(global::com.quabevex.commonide.ea.IStatus child in this.GetChildren()) {
        retVal = retVal + child.ToString();
      }
      retVal = retVal + "]";
      return retVal;
    }
  }

  /// <summary>
  /// A result with one severity, a message and an optional exception. Outside code can only read
  /// it; only subclasses such as MultiStatus change it, through the protected setters.
  /// </summary>
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  public class Status : global::com.quabevex.commonide.ea.IStatus {
    /// <summary>
    /// Each non-OK severity is a separate bit, which lets Matches test several severities with one
    /// mask.
    /// </summary>
    public const int OK = (int)(0);
    public const int INFO = (int)(1);
    public const int WARNING = (int)(2);
    public const int ERROR = (int)(4);
    public const int CANCEL = (int)(8);
    /// <summary>
    /// Shared instances built by the static constructor; Persist returns OK_STATUS itself on
    /// success.
    /// </summary>
    public static global::com.quabevex.commonide.ea.IStatus OK_STATUS;
    public static global::com.quabevex.commonide.ea.IStatus CANCEL_STATUS;
    /// <summary>
    /// Each instance gets its own empty list, which GetChildren returns for statuses that have no
    /// children.
    /// </summary>
    global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> _emptyStatusList;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _severity;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _message;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::System.Exception _exception = null;
    public Status(int severity, string message, global::System.Exception exception) {
      _emptyStatusList = new global::System.Collections.Generic.List<global::com.quabevex.commonide.ea.IStatus>();
      this.SetSeverity(severity);
      this.SetMessage(message);
      this.SetException(exception);
    }

    public virtual global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> GetChildren() {
      global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.IStatus> retVal = _emptyStatusList;
      return retVal;
    }

    public virtual bool IsMultiStatus() {
      bool retVal = false;
      return retVal;
    }

    /// <summary>
    /// True only for severity 0, so a MultiStatus holding a single INFO child already reports
    /// false.
    /// </summary>
    public virtual bool IsOK() {
      bool retVal = (this.Severity == 0);
      return retVal;
    }

    /// <summary>
    /// Bitwise test. Matches(WARNING | ERROR), that is mask 6, is true for severity 2 or 4 and
    /// false for 1 or 8. An OK status never matches any mask, since 0 &amp; mask is 0.
    /// </summary>
    public virtual bool Matches(int severityMask) {
      bool retVal = ((this.Severity & severityMask) != 0);
      return retVal;
    }
    /// <summary>
    /// Accepts only the five defined values. A combination such as 6 throws, so a status always
    /// holds exactly one severity.
    /// </summary>
    protected virtual void SetSeverity(int severity) {
      if((severity != 0)
        && (severity != 4)
        && (severity != 2)
        && (severity != 1)
        && (severity != 8)) {
        throw new global::System.Exception("Illegal severity parameter");
      }
      this._severity = severity;
    }
    /// <summary>
    /// Null is stored as an empty string, so Message and ToString never give null text.
    /// </summary>
    protected virtual void SetMessage(string message) {
      if(message == null) {
        this._message = "";
      }
      else {
        this._message = message;
      }
    }
    protected virtual void SetException(global::System.Exception exception) {
      this._exception = exception;
    }

    /// <summary>
    /// Builds 'Status &lt;NAME&gt;: &lt;message&gt;', then appends a space and the exception's own
    /// text when an exception is set.
    /// </summary>
    public override string ToString() {
      string retVal = "Status ";
      int severityValue = this.Severity;
      if(severityValue == 0) {
        retVal = retVal + "OK";
      }
      else
      if(severityValue == 4) {
        retVal = retVal + "ERROR";
      }
      else
      if(severityValue == 2) {
        retVal = retVal + "WARNING";
      }
      else
      if(severityValue == 1) {
        retVal = retVal + "INFO";
      }
      else
      if(severityValue == 8) {
        retVal = retVal + "CANCEL";
      }
      else {
        retVal = retVal + "severity=" + _severity;
      }
      retVal = retVal + ": " + _message;
      if(_exception != null) {
        retVal = retVal + " "
        + _exception;
      }
      return retVal;
    }
    public virtual int Severity {
      get {
        return _severity;
      }
    }
    public virtual string Message {
      get {
        return _message;
      }
    }
    public virtual global::System.Exception Exception {
      get {
        return _exception;
      }
    }
    /// <summary>
    /// OK_STATUS carries the message 'ok', and CANCEL_STATUS carries an empty message.
    /// </summary>
    static Status() {
      global::com.quabevex.commonide.ea.Status.OK_STATUS = new global::com.quabevex.commonide.ea.Status(0, "ok", null);
      global::com.quabevex.commonide.ea.Status.CANCEL_STATUS = new global::com.quabevex.commonide.ea.Status(8, "", null);
    }
  }

  /// <summary>
  /// Two-way mapping between ProgramLanguage values and the names COBOL, PLI and ASM used in rule
  /// files. Both dictionaries are filled on first use and have to stay mirror images of each other.
  /// </summary>
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  public static class ProgramLanguageUtil {
    private static global::System.Collections.Generic.IDictionary<global::com.quabevex.commonide.ea.ProgramLanguage, string> _programLanguageStringValuesDictionary;
    private static global::System.Collections.Generic.IDictionary<string, global::com.quabevex.commonide.ea.ProgramLanguage> _stringValuesProgramLanguageDictionary;
    /// <summary>
    /// Called at the start of each lookup. Each dictionary is filled only while it is still null,
    /// so repeated calls cost one null check each.
    /// </summary>
    private static void Init() {
      if(_programLanguageStringValuesDictionary == null) {
        _programLanguageStringValuesDictionary = new global::System.Collections.Generic.Dictionary<global::com.quabevex.commonide.ea.ProgramLanguage, string>();
        _programLanguageStringValuesDictionary.Add(global::com.quabevex.commonide.ea.ProgramLanguage.LANG_COBOL, "COBOL");
        _programLanguageStringValuesDictionary.Add(global::com.quabevex.commonide.ea.ProgramLanguage.LANG_PLI, "PLI");
        _programLanguageStringValuesDictionary.Add(global::com.quabevex.commonide.ea.ProgramLanguage.LANG_ASM, "ASM");
      }
      if(_stringValuesProgramLanguageDictionary == null) {
        _stringValuesProgramLanguageDictionary = new global::System.Collections.Generic.Dictionary<string, global::com.quabevex.commonide.ea.ProgramLanguage>();
        _stringValuesProgramLanguageDictionary.Add("COBOL", global::com.quabevex.commonide.ea.ProgramLanguage.LANG_COBOL);
        _stringValuesProgramLanguageDictionary.Add("PLI", global::com.quabevex.commonide.ea.ProgramLanguage.LANG_PLI);
        _stringValuesProgramLanguageDictionary.Add("ASM", global::com.quabevex.commonide.ea.ProgramLanguage.LANG_ASM);
      }
    }

    /// <summary>
    /// Returns null for any language not in the table, such as UNKNOWN.
    /// </summary>
    public static string GetProgramLanguageString(global::com.quabevex.commonide.ea.ProgramLanguage language) {
      Init();
      string retVal = default(string);
      if(!_programLanguageStringValuesDictionary.TryGetValue(language, out retVal)) {
        retVal = null;
      }
      return retVal;
    }
    /// <summary>
    /// The lookup uses the dictionary's default ordinal, case-sensitive comparison. So 'cobol' or '
    /// COBOL' map to UNKNOWN, just as null does.
    /// </summary>
    public static global::com.quabevex.commonide.ea.ProgramLanguage GetProgramLanguage(string languageString) {
      Init();
      global::com.quabevex.commonide.ea.ProgramLanguage retVal = default(global::com.quabevex.commonide.ea.ProgramLanguage);
      if(languageString == null) {
        retVal = global::com.quabevex.commonide.ea.ProgramLanguage.UNKNOWN;
      }
      else {
        if(!_stringValuesProgramLanguageDictionary.TryGetValue(languageString, out retVal)) {
          retVal = global::com.quabevex.commonide.ea.ProgramLanguage.UNKNOWN;
        }
      }
      return retVal;
    }
  }
} // namespace com.quabevex.commonide.ea
namespace com.quabevex.commonide.ea.rules {
  /// <summary>
  /// Keeps the given exception in its own field, which GetCause reads back. The base Exception is
  /// built with no message and no inner exception.
  /// </summary>
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  public class AnalysisValidationException : global::System.Exception {
    global::System.Exception _cause;
    public AnalysisValidationException(global::System.Exception cause) {
      _cause = cause;
    }
    public virtual global::System.Exception GetCause() {
      global::System.Exception retVal = _cause;
      return retVal;
    }
  }

  /// <summary>
  /// A visitor base whose Visit methods all return true and whose EndVisit methods do nothing, so a
  /// subclass overrides only the node kinds it needs. The returned bool goes back to the node's
  /// accept logic, as RootNode.InternalAccept shows.
  /// </summary>
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  public class RuleHierarchyNodeVisitor : global::com.quabevex.commonide.ea.rules.IRuleHierarchyNodeVisitor {
    public virtual bool VisitRoot(global::com.quabevex.commonide.ea.rules.IRootNode node) {
      bool retVal = true;
      return retVal;
    }
    public virtual bool VisitLanguage(global::com.quabevex.commonide.ea.rules.ILanguageNode node) {
      bool retVal = true;
      return retVal;
    }
    public virtual bool VisitRuleset(global::com.quabevex.commonide.ea.rules.IRulesetNode node) {
      bool retVal = true;
      return retVal;
    }
    public virtual bool VisitRule(global::com.quabevex.commonide.ea.rules.IRuleNode node) {
      bool retVal = true;
      return retVal;
    }
    public virtual void EndVisitRoot(global::com.quabevex.commonide.ea.rules.IRootNode node) {
    }
    public virtual void EndVisitLanguage(global::com.quabevex.commonide.ea.rules.ILanguageNode node) {
    }
    public virtual void EndVisitRuleset(global::com.quabevex.commonide.ea.rules.IRulesetNode node) {
    }
    public virtual void EndVisitRule(global::com.quabevex.commonide.ea.rules.IRuleNode node) {
    }
  }

  /// <summary>
  /// Owns the in-memory rules tree and the UserManager that reads and writes user settings. Every
  /// load rebuilds the tree from scratch. The public overloads differ only in whether user settings
  /// are re-read and whether merged changes are saved.
  /// </summary>
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  public class RulesManager2 : global::com.quabevex.commonide.ea.rules.IRulesManager2 {
    protected global::com.quabevex.commonide.@internal.ea.rules.RootNode _rootNode;
    protected global::com.quabevex.commonide.@internal.ea.rules.UserManager _userManager;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _productName;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _installPath;
    /// <summary>
    /// UserManager takes its file paths from these arguments here. Changing productName or
    /// installPath later does not move those paths, although Load and the merge error message read
    /// the current property values.
    /// </summary>
    public RulesManager2(string productName, string installPath) {
      _rootNode = new global::com.quabevex.commonide.@internal.ea.rules.RootNode();
      this._productName = productName;
      this._installPath = installPath;
      _userManager = new global::com.quabevex.commonide.@internal.ea.rules.UserManager(productName, installPath);
    }
    public RulesManager2(string productName) : this(productName, null) {
    }
    public RulesManager2() : this(null , null) {
    }
    public virtual global::com.quabevex.commonide.ea.rules.IRootNode RulesTree {
      get {
        global::com.quabevex.commonide.ea.rules.IRootNode retVal = _rootNode;
        return retVal;
      }
    }
    
    /// <summary>
    /// Setting the path reloads at once with Load(false, false). User settings are not re-read, so
    /// the path stored in the settings file cannot overwrite the new one, and merged edits are not
    /// saved.
    /// </summary>
    public virtual string EARepositoryPath {
      get {
        string retVal = _userManager.EAXMLsRepository;
        return retVal;
      }
      set {
        _userManager.EAXMLsRepository = value;
        this.Load(false, false);
      }
    }
    /// <summary>
    /// Worked out from the current installPath on each read, through the same call Load uses to
    /// find the precanned rules file.
    /// </summary>
    public virtual string PrecannedRulesXml {
      get {
        string retVal = default(string);
        retVal = global::com.quabevex.commonide.@internal.ea.rules.XmlSerializationUtil.GetPrecannedRulesXml(installPath);
        return retVal;
      }
    }

    /// <summary>
    /// Writes the user settings for the current tree. Any exception becomes an ERROR status that
    /// carries it, instead of propagating.
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.IStatus Persist() {
      try {
        SerializeIdeModel();
        return global::com.quabevex.commonide.ea.Status.OK_STATUS;
      }
      catch(global::System.Exception e) {
        return new global::com.quabevex.commonide.ea.Status(4, "Failed to save ide settings", e);
      }
    }

    /// <summary>
    /// Re-reads user settings before loading; saveIfDirty decides whether merged edits are written
    /// back.
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.IStatus Load(bool saveIfDirty) {
      global::com.quabevex.commonide.ea.IStatus retVal = Load(true , saveIfDirty);
      return retVal;
    }
    /// <summary>
    /// Same as Load(true, true).
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.IStatus Load() {
      global::com.quabevex.commonide.ea.IStatus retVal = default(global::com.quabevex.commonide.ea.IStatus);
      global::com.quabevex.commonide.ea.IStatus status = Load(true, true);
      retVal = status;
      return retVal;
    }

    /// <summary>
    /// The given folder replaces the repository path in memory only. User settings are not re-read,
    /// so they cannot replace it, and nothing is saved.
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.IStatus Load(string eaRepository) {
      _userManager.EAXMLsRepository = eaRepository;
      global::com.quabevex.commonide.ea.IStatus retVal = Load(false, false);
      return retVal;
    }

    /// <summary>
    /// Loads one definitions file into the tree and returns a MultiStatus describing it. Schema
    /// validation runs first, and IsOK needs severity 0, so any non-OK validation result, even
    /// INFO, skips deserialization. A deserialized object that is not a LanguageNode is ignored,
    /// and no status is added for it.
    /// </summary>
    private global::com.quabevex.commonide.ea.IStatus LoadRulesDefinitions(string definitionsXml, string validationSchema, bool markAsPreCanned) {
      global::com.quabevex.commonide.ea.IStatus retVal = default(global::com.quabevex.commonide.ea.IStatus);
      global::com.quabevex.commonide.ea.MultiStatus allStatus = new global::com.quabevex.commonide.ea.MultiStatus(
      "Loading definitions from '" + definitionsXml + "'", null);
      global::com.quabevex.commonide.ea.IStatus validationStatus = global::com.quabevex.commonide.@internal.ea.rules.XmlSerializationUtil.ValidateAgainstSchema(definitionsXml, validationSchema);
      allStatus.Add(validationStatus);
      if(allStatus.IsOK()) {
        try {
          object deserializedObject = DeserializeEaModel(definitionsXml);
          if(deserializedObject is global::com.quabevex.commonide.@internal.ea.rules.LanguageNode) {
            global::com.quabevex.commonide.@internal.ea.rules.LanguageNode eaModel = (global::com.quabevex.commonide.@internal.ea.rules.LanguageNode)deserializedObject;
            // The language node's Name has to be COBOL, PLI or ASM, matched case-sensitively.
            // Otherwise the file is reported as a WARNING and its rules are dropped.
            global::com.quabevex.commonide.ea.ProgramLanguage language = global::com.quabevex.commonide.ea.ProgramLanguageUtil.GetProgramLanguage(eaModel.Name);
            if(language == global::com.quabevex.commonide.ea.ProgramLanguage.UNKNOWN) {
              global::com.quabevex.commonide.ea.Status unknownLanguageStatus = new global::com.quabevex.commonide.ea.Status((int)(2),
              "Unknown language: '" + eaModel.Name + "' found in file: '" + definitionsXml + "'.", null);
              allStatus.Add(unknownLanguageStatus);
            }
            else {
              // The visitor gets the source file path and the precanned flag, and it runs over the
              // model before the model joins the tree.
              global::com.quabevex.commonide.@internal.ea.rules.LocationSettingVisitor locationSettingVisitor = new global::com.quabevex.commonide.@internal.ea.rules.LocationSettingVisitor(definitionsXml, markAsPreCanned);
              eaModel.Accept(locationSettingVisitor);
              // Files for the same language share one node. Example: if the tree already holds a
              // COBOL node from the precanned file, the rulesets and rules of a later COBOL file
              // are moved under that node. Otherwise the new language node itself becomes a
              // top-level child.
              global::com.quabevex.commonide.@internal.ea.rules.LanguageNode rootNodeLanguageNode = (global::com.quabevex.commonide.@internal.ea.rules.LanguageNode)(_rootNode.GetRuleHierarchyForLanguage(language));
              if(rootNodeLanguageNode != null) {
                foreach(global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode rulesetOrRule in eaModel.Children) {
                  rootNodeLanguageNode.AddChild(rulesetOrRule);
                }
              }
              else {
                _rootNode.AddChild(eaModel);
              }
            }
          }
        }
        catch(global::System.Exception e) {
          // A failure while deserializing or attaching becomes an ERROR child that carries the
          // exception, so one bad file does not stop the other files from loading.
          global::com.quabevex.commonide.ea.IStatus unableToDeserializeStatus = new global::com.quabevex.commonide.ea.Status((int)(4),
          "Error during loading of: '" + definitionsXml + "'", e);
          allStatus.Add(unableToDeserializeStatus);
        }
      }
      retVal = allStatus;
      return retVal;
    }

    /// <summary>
    /// The tree is cleared first, so results never mix with an earlier load. The order of steps
    /// matters. User data is read before the repository path is used, because LoadUserData sets
    /// that path from the settings file. Precanned rules load before repository files, so they
    /// create the node for each language. User edits are merged last, once every rule exists.
    /// </summary>
    private global::com.quabevex.commonide.ea.IStatus Load(bool desrializeIDEXML, bool saveIfDirty) {
      global::com.quabevex.commonide.ea.IStatus retVal = default(global::com.quabevex.commonide.ea.IStatus);
      global::com.quabevex.commonide.ea.MultiStatus allStatus = new global::com.quabevex.commonide.ea.MultiStatus(
      "Code analysis rules loading status", null);
      _rootNode.RemoveAllChildren();
      if(desrializeIDEXML == true) {
        global::com.quabevex.commonide.ea.IStatus status = DeserializeIdeModel();
        allStatus.Add(status);
      }
      // The precanned file is always tried, even when reading user data failed.
      if(_userManager != null) {
        string precannedRulesDefinitionsXml = global::com.quabevex.commonide.@internal.ea.rules.XmlSerializationUtil.GetPrecannedRulesXml(installPath);
        string rulesValidationSchema = global::com.quabevex.commonide.@internal.ea.rules.XmlSerializationUtil.GetRulesSchema(installPath);
        global::com.quabevex.commonide.ea.IStatus precannedStatus = this.LoadRulesDefinitions(precannedRulesDefinitionsXml, rulesValidationSchema, true);
        allStatus.Add(precannedStatus);
        // When no repository is configured, only precanned rules are loaded, and no warning is
        // given.
        if(QuabeVex.Util.String.StringExtender.IsNullOrWhiteSpace(_userManager.EAXMLsRepository) == false) {
          // The folder has to exist and also be an absolute path. A relative path gets the WARNING
          // below even if it exists relative to the working directory.
          if(QuabeVex.Util.IO.FolderUtil.DirectoryExists(_userManager.EAXMLsRepository) && QuabeVex.Util.IO.FolderUtil.IsPathRooted(_userManager.EAXMLsRepository)) {
            // Each *.xml file is loaded separately, is marked as not precanned and gets its own
            // child status.
            string[] definitionsFiles = QuabeVex.Util.IO.FolderUtil.GetFiles(_userManager.EAXMLsRepository, "*.xml");
            foreach(string definitionsFile in definitionsFiles) {
              precannedStatus = this.LoadRulesDefinitions(definitionsFile, rulesValidationSchema, false);
              allStatus.Add(precannedStatus);
            }
          }
          else {
            global::com.quabevex.commonide.ea.IStatus repositoryNotFoundWarningStatus = new global::com.quabevex.commonide.ea.Status(2, "Repository path does not exist: '" + _userManager.EAXMLsRepository
            + "'", null);
            allStatus.Add(repositoryNotFoundWarningStatus);
          }
        }
        // A failure while merging user data is reported as ERROR, and the rules already loaded
        // stay in the tree.
        try {
          _userManager.MergeLanguageUserDataIntoRootNode(_rootNode, saveIfDirty);
        }
        catch(global::System.Exception e) {
          global::com.quabevex.commonide.ea.IStatus noUserSettingsCreatedStatus = new global::com.quabevex.commonide.ea.Status((int)(4),
          "Error during merging user data from: '" + com.quabevex.commonide.@internal.ea.rules.XmlSerializationUtil.GetUserXml(productName) + "'", e);
          allStatus.Add(noUserSettingsCreatedStatus);
        }
      }
      retVal = allStatus;
      return retVal;
    }

    /// <summary>
    /// Returns whatever the deserializer produced; the caller checks its type.
    /// </summary>
    private object DeserializeEaModel(string path) {
      object retVal = default(object);
      global::com.quabevex.commonide.@internal.ea.rules.IModelDeserializer eaModelDeserializer = new global::com.quabevex.commonide.@internal.ea.rules.EaModelDeserializer();
      retVal = eaModelDeserializer.Deserialize(path);
      return retVal;
    }

    private global::com.quabevex.commonide.ea.IStatus DeserializeIdeModel() {
      global::com.quabevex.commonide.ea.IStatus retVal = default(global::com.quabevex.commonide.ea.IStatus);
      retVal = _userManager.LoadUserData();
      return retVal;
    }

    /// <summary>
    /// Called by Persist, which turns any exception from here into a status.
    /// </summary>
    private void SerializeIdeModel() {
      _userManager.SaveUserData(_rootNode);
    }
    /// <summary>
    /// Also read to name the user settings file in the merge error message of Load.
    /// </summary>
    public virtual string productName {
      get {
        return _productName;
      }
      set {
        _productName = value;
      }
    }
    public virtual string installPath {
      get {
        return _installPath;
      }
      set {
        _installPath = value;
      }
    }
  }
} // namespace com.quabevex.commonide.ea.rules
namespace com.quabevex.commonide.@internal.ea.rules {
  /// <summary>
  /// The top of the rules tree, normally holding one language node per language. AddChild,
  /// RemoveChild and RemoveAllChildren keep the parent links in step with the child list.
  /// </summary>
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  public class RootNode : global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode, global::com.quabevex.commonide.ea.rules.IRootNode {
    /// <summary>
    /// Public so that XML serialization can write it, and the XmlElement attributes name the node
    /// types it may contain. The list is created with this node as its owner.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement(Type = typeof(global::com.quabevex.commonide.@internal.ea.rules.RulesetNode))]
    [global::System.Xml.Serialization.XmlElement(Type = typeof(global::com.quabevex.commonide.@internal.ea.rules.RuleNode))]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public global::com.quabevex.commonide.@internal.ea.rules.ParentedList _children;
    public RootNode() {
      _children = new global::com.quabevex.commonide.@internal.ea.rules.ParentedList(this);
    }
    /// <summary>
    /// Builds a new list on each call, so adding to or removing from it leaves the tree unchanged;
    /// use AddChild and RemoveChild for that.
    /// </summary>
    public override global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode> Children {
      get {
        global::System.Collections.Generic.IList<global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode> retVal = new global::System.Collections.Generic.List<global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode>();
        foreach(global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode rulesetOrRule in _children) {
          retVal.Add(rulesetOrRule);
        }
        return retVal;
      }
    }

    /// <summary>
    /// Sets the parent before adding, so the child already points here when it joins the list.
    /// </summary>
    public override void AddChild(global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode child) {
      child.Parent = this;
      _children.Add(child);
    }
    public override void RemoveChild(global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode child) {
      child.Parent = null;
      _children.Remove(child);
    }
    /// <summary>
    /// Clears every child's parent link before emptying the list, so detached nodes no longer point
    /// back at this root.
    /// </summary>
    public virtual void RemoveAllChildren() {
      foreach(global::com.quabevex.commonide.@internal.ea.rules.AbstractRuleHierarchyNode child in _children) {
        child.Parent = null;
      }
      _children.Clear();
    }
    /// <summary>
    /// Walks the whole tree with a collecting visitor and returns the first matching language node,
    /// or null when there is none. LoadRulesDefinitions relies on that null to decide whether to
    /// add a new language node.
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode GetRuleHierarchyForLanguage(global::com.quabevex.commonide.ea.ProgramLanguage language) {
      global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode retVal = default(global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode);
      global::com.quabevex.commonide.@internal.ea.rules.LanguageHierarchyCollectingVisitor languageHierarchyCollectingVisitor = new global::com.quabevex.commonide.@internal.ea.rules.LanguageHierarchyCollectingVisitor(language);
      Accept(languageHierarchyCollectingVisitor);
      if(languageHierarchyCollectingVisitor.CollectedLanguageNodes.Count > 0) {
        retVal = languageHierarchyCollectingVisitor.CollectedLanguageNodes[0];
      }
      return retVal;
    }
    /// <summary>
    /// Routes the generic accept calls to VisitRoot and EndVisitRoot, so a visitor can tell the
    /// root apart from language, ruleset and rule nodes.
    /// </summary>
    protected override bool InternalAccept(global::com.quabevex.commonide.ea.rules.IRuleHierarchyNodeVisitor visitor) {
      bool retVal = visitor.VisitRoot(this);
      return retVal;
    }
    protected override void InternalEndAccept(global::com.quabevex.commonide.ea.rules.IRuleHierarchyNodeVisitor visitor) {
      visitor.EndVisitRoot(this);
    }
  }

  /// <summary>
  /// Holds the user's code-analysis settings and moves them between the settings files and the
  /// rules tree. Two files feed it: a precanned user file found from the install path and a
  /// per-product user file. Merging does nothing until LoadUserData has set the shared settings
  /// object.
  /// </summary>
  [QuabeVex.COBOL.Info.Settings(0, 4100, 0)]
  [QuabeVex.COBOL.Info.Charset("ASCII")]
  public class UserManager {
    /// <summary>
    /// The repository folder, set through the property and overwritten from the settings file by
    /// each successful LoadUserData.
    /// </summary>
    private string _eaXMLsRepository;
    private string _userXmlFullPath;
    private global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings _userSettings = null;
    private string _precannedUserXmlFullePath;
    /// <summary>
    /// The precanned user file path comes from the install path, and the user file path comes from
    /// the product name.
    /// </summary>
    public UserManager(string productName, string installPath) {
      _precannedUserXmlFullePath = XmlSerializationUtil.GetPrecannedUserXml(installPath);
      _userXmlFullPath = XmlSerializationUtil.GetUserXml(productName);
    }
    public UserManager() : this(null, null) {
    }
    public virtual string EAXMLsRepository {
      get {
        string retVal = _eaXMLsRepository;
        return retVal;
      }
      set {
        string eaXMLsRepository = value;
        _eaXMLsRepository = eaXMLsRepository;
      }
    }
    /// <summary>
    /// Reads the per-product file first, then the precanned file. If reading either file fails, the
    /// settings are reset to empty and a WARNING is returned at once, skipping the rest, including
    /// the repository update. If only the precanned file exists, its settings are used as they are.
    /// </summary>
    public virtual global::com.quabevex.commonide.ea.IStatus LoadUserData() {
      global::com.quabevex.commonide.ea.IStatus retVal = default(global::com.quabevex.commonide.ea.IStatus);
      IModelDeserializer modelDeserializer = new IdeModelDeserializer();
      global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings userCodeAnalysis = null;
      if(_userXmlFullPath != null && QuabeVex.Util.IO.FolderUtil.FileExists(_userXmlFullPath)) {
        try {
          userCodeAnalysis = (global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings)(modelDeserializer.Deserialize(_userXmlFullPath));
        }
        catch (global::System.Exception) {
          _userSettings = new global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings();
          global::com.quabevex.commonide.ea.Status warningStatus = new global::com.quabevex.commonide.ea.Status((int)(2), "Failed to load: '" + _userXmlFullPath, null);
          retVal = warningStatus;
          return retVal;
        }
      }
      // A missing precanned file gives empty settings rather than a warning.
      if(QuabeVex.Util.IO.FolderUtil.FileExists(_precannedUserXmlFullePath)) {
        try {
          _userSettings = (global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings)(modelDeserializer.Deserialize(_precannedUserXmlFullePath));
        }
        catch (global::System.Exception) {
          _userSettings = new global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings();
          global::com.quabevex.commonide.ea.Status warningStatus = new global::com.quabevex.commonide.ea.Status((int)(2), "Failed to load: '" + _precannedUserXmlFullePath, null);
          retVal = warningStatus;
          return retVal;
        }
      }
      else {
        _userSettings = new global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings();
      }
      // When the user file was read, MergeCodeAnalysisUserSettings gets the precanned settings
      // first and the user settings second. The user object then becomes the active settings.
      if(userCodeAnalysis != null) {
        global::com.quabevex.commonide.@internal.ea.rules.user.MergeCodeAnalysisUserSettings mergeCodeAnalysis = new global::com.quabevex.commonide.@internal.ea.rules.user.MergeCodeAnalysisUserSettings();
        mergeCodeAnalysis.mergeCodeAnalysisSettings(_userSettings, userCodeAnalysis);
        _userSettings = userCodeAnalysis;
      }
      // The repository folder stored in the settings replaces any value set earlier through the
      // property.
      _eaXMLsRepository = _userSettings.EADataRepository;
      retVal = global::com.quabevex.commonide.ea.Status.OK_STATUS;
      return retVal;
    }

    /// <summary>
    /// Each user language node is applied by its own visitor walking the whole tree, with its
    /// edited-ruleset dictionaries initialized first. The file is saved once at the end, and only
    /// when saveIfDirty is true and at least one visitor reported a change.
    /// </summary>
    public virtual void MergeLanguageUserDataIntoRootNode(global::com.quabevex.commonide.ea.rules.IRootNode rootNode, bool saveIfDirty) {
      bool dirty = false;
      if(_userSettings != null && _userSettings.Languages != null) {
        foreach(global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode languageNode in _userSettings.Languages) {
          languageNode.InitializeEditedRulesetsDictionaries();
          global::com.quabevex.commonide.@internal.ea.rules.user.MergerRuleHierarchyNodeVisitor visitor = new global::com.quabevex.commonide.@internal.ea.rules.user.MergerRuleHierarchyNodeVisitor(languageNode);
          rootNode.Accept(visitor);
          // Once any language reports a change, dirty stays true.
          dirty = visitor.IsDirty || dirty;
        }
      }
      if(saveIfDirty == true && dirty == true) {
        SaveUserData(rootNode);
      }
    }

    /// <summary>
    /// Rebuilds the per-language user data from the current tree and writes it to the per-product
    /// file. Nothing is written when that path is null or empty or when rootNode is null; in that
    /// case, the call only makes sure a settings object exists.
    /// </summary>
    public virtual void SaveUserData(global::com.quabevex.commonide.ea.rules.IRootNode rootNode) {
      if(_userSettings == null) {
        _userSettings = new global::com.quabevex.commonide.@internal.ea.rules.user.CodeAnalysisUserSettings();
      }
      if(_userXmlFullPath != null && _userXmlFullPath != "" && rootNode != null) {
        // The current repository folder is stored, so the next LoadUserData restores it.
        _userSettings.EADataRepository = _eaXMLsRepository;
        global::com.quabevex.commonide.@internal.ea.rules.user.GetAllLanguageNodesVisitor allLanguageNodes = new global::com.quabevex.commonide.@internal.ea.rules.user.GetAllLanguageNodesVisitor();
        rootNode.Accept(allLanguageNodes);
        global::System.Collections.Generic.IList<global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode> userLanguageNodes = (default(global::System.Collections.Generic.IList<global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode>));
        userLanguageNodes = new global::System.Collections.Generic.List<global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode>();
        // For each language node in the tree, a saver visitor keyed by the language name collects
        // the top-level rulesets and the rules that have no parent ruleset. These become one
        // UserLanguageNode.
        foreach(global::com.quabevex.commonide.ea.rules.IRuleHierarchyNode languageNode in allLanguageNodes.LanguagesList) {
          string languageName = languageNode.Name;
          global::com.quabevex.commonide.@internal.ea.rules.user.SaverRuleHierarchyNodeVisitor visitor = new global::com.quabevex.commonide.@internal.ea.rules.user.SaverRuleHierarchyNodeVisitor(languageName);
          rootNode.Accept(visitor);
          global::com.quabevex.commonide.@internal.ea.rules.user.EditedRulesetsNode rulesetsNode = new global::com.quabevex.commonide.@internal.ea.rules.user.EditedRulesetsNode(visitor.RootRulesets);
          global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode languageUserNode = new global::com.quabevex.commonide.@internal.ea.rules.user.UserLanguageNode(visitor.RulesWithNoParentRuleset, rulesetsNode, languageName);
          userLanguageNodes.Add(languageUserNode);
        }
        // The collected list is handed to the settings object, and the whole object is then
        // serialized to the user file.
        _userSettings.SetLanguageData(userLanguageNodes);
        XmlSerializationUtil.Serialize(_userXmlFullPath, _userSettings);
      }
    }
  }
} // namespace com.quabevex.commonide.@internal.ea.rules
