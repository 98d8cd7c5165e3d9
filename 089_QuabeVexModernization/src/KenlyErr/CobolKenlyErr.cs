using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using QuabeVex.Modernization.KenlyGen;
using System.Linq;

namespace QuabeVex.Modernization.KenlyErr {
	/// <summary>
	/// Base class providing XML serialization helpers.
	/// </summary>
	public class EntityBase<T> {
		public EntityBase () {
		}
		static private XmlSerializer _serializerXml = null;
		static XmlSerializer SerializerXml {
			get {
				if (_serializerXml == null) {
					XmlSerializerFactory fac = new XmlSerializerFactory ();
					_serializerXml = fac.CreateSerializer (typeof (T));
				}
				return _serializerXml;
			}
		}

		/// <summary>
		/// Serialize the class instance to an XmlSerializer-compatible XML
		/// string.
		/// </summary>
		public virtual string Serialize () {
			StreamReader reader = null;
			MemoryStream stream = null;
			try {
				stream = new MemoryStream ();
				XmlWriterSettings settings = new XmlWriterSettings ();
				XmlWriter xw = XmlWriter.Create (stream, settings);
				SerializerXml.Serialize (xw, this);
				stream.Seek (0, SeekOrigin.Begin);
				reader = new StreamReader (stream);
				return reader.ReadToEnd ();
			} finally {
				if (null != reader) {
					reader.Dispose ();
				}
				if (null != stream) {
					stream.Dispose ();
				}
			}
		}

		/// <summary>
		/// Create and XML serializable class instance from the XML Serialized string passed in.
		/// </summary>
		public static bool Deserialize (string input, out T obj, out Exception exception) {
			exception = null;
			obj = default (T);

			try {
				obj = Deserialize (input);
				return true;
			} catch (Exception ex) {
				exception = ex;
				return false;
			}
		}
		public static bool Deserialize (string input, out T obj) {
			Exception exception = null;
			return Deserialize (input, out obj, out exception);
		}
		public static T Deserialize (string input) {
			StringReader stringReader = null;
			try {
				stringReader = new StringReader (input);
				return ((T) (SerializerXml.Deserialize (XmlReader.Create (stringReader))));
			} finally {
				if (null != stringReader) {
					stringReader.Dispose ();
				}
			}
		}
		public static T Deserialize (Stream s) {
			return ((T) (SerializerXml.Deserialize (s)));
		}


		/// <summary>
		/// Saves the current class instance to the XML file passed in. 
		/// </summary>
		public virtual bool SaveToFile (string fileName, out Exception exception) {
			exception = null;
			try {
				SaveToFile (fileName);
				return true;
			} catch (Exception ex) {
				exception = ex;
				return false;
			}
		}

		public virtual void SaveToFile (string fileName) {
			StreamWriter sw = null;
			try {
				string xmlString = Serialize ();
				FileInfo fi = new FileInfo (fileName);
				sw = fi.CreateText ();
				sw.WriteLine (xmlString);
				sw.Close ();
			} finally {
				if (null != sw) {
					sw.Dispose ();
				}
			}
		}

		/// <summary>
		/// Loads a class instance from the XML file passed in. 
		/// </summary>
		/// <returns>true if successfull and false if something failed</returns>
		public static bool LoadFromFile (string fileName, out T obj, out Exception exception) {
			exception = null;
			obj = default(T);

			try {
				obj = LoadFromFile (fileName);
				return true;
			} catch (Exception ex) {
				exception = ex;
				return false;
			}
		}
		public static bool LoadFromFile (string fileName, out T obj) {
			Exception exception = null;
			return LoadFromFile (fileName, out obj, out exception);
		}
		public static T LoadFromFile (string fileName) {
			FileStream fn = null;
			StreamReader sr = null;
			try {
				fn = new FileStream (fileName, FileMode.Open,
							  FileAccess.Read);
				sr = new StreamReader (fn);
				string serializedString = sr.ReadToEnd ();
				sr.Close ();
				fn.Close ();
				return (EntityBase<T>.Deserialize (serializedString));
			} finally {
				if (null != fn) {
					fn.Dispose ();
				}
				if (null != sr) {
					sr.Dispose ();
				}
			}
		}

	}
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  [System.Xml.Serialization.XmlRootAttribute("KenlyErr", Namespace="http://quabevex.com/Modernization/KenlyErr", IsNullable=false)]
  public class KenlyErrType : ASTMObjectType {
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
    public CompilerVersionInformationType CompilerVersionInformation {
      get {
        return this._compilerVersionInformation;
      }
      set {
        this._compilerVersionInformation = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
    public FileRefType KenlyGen {
      get {
        return this._kenlyGen;
      }
      set {
        this._kenlyGen = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
    public FileRefType Listing {
      get {
        return this._listing;
      }
      set {
        this._listing = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute("Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
    public CompilerMessageType[] Message {
      get {
        return this._message;
      }
      set {
        this._message = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
    public TotalsType Totals {
      get {
        return this._totals;
      }
      set {
        this._totals = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
    public StatusType Status {
      get {
        return this._status;
      }
      set {
        this._status = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.DateTime timeStamp {
      get {
        return this._timeStamp;
      }
      set {
        this._timeStamp = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool timeStampSpecified {
      get {
        return this.timeStampFieldSpecified;
      }
      set {
        this.timeStampFieldSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CompilerVersionInformationSpecified {
      get {
        return this._compilerVersionInformationSpecified;
      }
      set {
        this._compilerVersionInformationSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool KenlyGenSpecified {
      get {
        return this._kenlyGenSpecified;
      }
      set {
        this._kenlyGenSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ListingSpecified {
      get {
        return this._listingSpecified;
      }
      set {
        this._listingSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MessageSpecified {
      get {
        return this._messageSpecified;
      }
      set {
        this._messageSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalsSpecified {
      get {
        return this._totalsSpecified;
      }
      set {
        this._totalsSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StatusSpecified {
      get {
        return this._statusSpecified;
      }
      set {
        this._statusSpecified = value;
      }
    }

        [XmlIgnore]
        internal string SourceFilePath { get; set; }

        internal static KenlyErrType ReadFromFile (string filename) {
            var serializer = new XmlSerializer (typeof (KenlyErrType), @"http://quabevex.com/Modernization/KenlyErr");
            serializer.UnknownNode += serializer_UnknownNode;
            serializer.UnknownAttribute += serializer_UnknownAttribute;

            var fs = new System.IO.FileStream (filename, System.IO.FileMode.Open);
            try {
                var result = (KenlyErrType) serializer.Deserialize (fs);
                result.SourceFilePath = filename;
                return result;
            } finally {
                fs.Dispose ();
            }
        }
        internal static void serializer_UnknownNode (object sender, XmlNodeEventArgs e) {
            if (!(e.NamespaceURI.Equals ("http://www.w3.org/2001/XMLSchema-instance"))) {
                Common.OutputPaneWrite (String.Format ("Unknown xml node: {0}\t at line {1} column {2}\n", e.Name, e.LineNumber, e.LinePosition));
            }
        }
        internal static void serializer_UnknownAttribute (object sender, XmlAttributeEventArgs e) {
            var attr = e.Attr;
            if (!(attr.NamespaceURI.Equals ("http://www.w3.org/2001/XMLSchema-instance"))) {
                Common.OutputPaneWrite (String.Format ("Unknown xml attribute: {0}\t at line {1} column {2}\n", attr.Name, e.LineNumber, e.LinePosition));
            }
        }

        /// <summary>
        /// Serialize the class instance to an XmlSerializer-compatible XML
        /// string.
        /// </summary>
        public override string Serialize () {
            StreamReader reader = null;
            MemoryStream stream = null;
            try {
                XmlRootAttribute xRoot = new XmlRootAttribute ();
                xRoot.ElementName = "KenlyErr";
                xRoot.Namespace = "http://quabevex.com/Modernization/KenlyErr";
                xRoot.IsNullable = true;
                XmlSerializer serializer = new XmlSerializer (typeof (KenlyErrType), xRoot);
                
                stream = new MemoryStream ();
                serializer.Serialize (stream, this);
                stream.Seek (0, SeekOrigin.Begin);
                reader = new StreamReader (stream);
                return reader.ReadToEnd ();
            } finally {
                if (null != reader) {
                    reader.Dispose ();
                }
                if (null != stream) {
                    stream.Dispose ();
                }
            }
        }         
        
        public void OutputSummaryReport () {
            Common.OutputPane.Write ("Summary for file " + KenlyGen.File + System.Environment.NewLine);
            MissingCopybookCount ();
        }

        public int MissingCopybookCount () {
            int result = -1;
            if (Totals != null && Totals.MissingCopybooksSpecified) {
                Int32.TryParse (Totals.MissingCopybooks, out result);
                return result;
            }
            return result;
        }
        
        public int MissingDeclarationCount () {
            int result = -1;
            if (Totals != null && Totals.OperandsNotDeclaredSpecified) {
                Int32.TryParse (Totals.OperandsNotDeclared, out result);
                return result;
            }
            return result;
        }

        /// <summary>
        /// The ECM cpy files aren't being detected by KenlyErr, so add them.
        /// </summary>
        internal void InsertMissingSQLCopybookErrors (CobolComponent kenlyGen) {
            if (!MessageSpecified) {
                MessageSpecified = true;
                Message = new CompilerMessageType[0];
            }
            if (!Message.Any (x => x.ErrorCode == "8" && x.Text == @"Unknown COPY file SQLCA.cpy specified")) {
                // Find the line and col of kenlygen error to make the msg locatable.
                var line = 1;
                var col = 1;
                if (kenlyGen != null && kenlyGen.MessagesSpecified) {
                    try {
                        var error149 = kenlyGen.Messages.First (x => x.ErrorCode == @"149");
                        if (error149.LineSpecified) {
                            line = error149.Line;
                        }
                        if (error149.ColumnSpecified) {
                            col = error149.Column;
                        }
                    } catch {
                        // First() will throw if the element isn't found at all.
                    }
                }

                var newErrs = this.Message.ToList ();
                newErrs.Add (CompilerMessageType.CreateCompilerMessage (@"8", line, col, @"Unknown COPY file SQLCA.cpy specified"));
                newErrs.Add (CompilerMessageType.CreateCompilerMessage (@"8", line, col, @"Unknown COPY file SQLDA.cpy specified"));
                Message = newErrs.ToArray ();
                if (!TotalsSpecified) {
                    Totals = new TotalsType ();
                    TotalsSpecified = true;
                }
                if (!Totals.MissingCopybooksSpecified) {
                    Totals.MissingCopybooks = "0";
                    Totals.MissingCopybooksSpecified = true;
                }
                var missingCopybooks = MissingCopybookCount ();
                Totals.MissingCopybooks = (missingCopybooks + 2).ToString (System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public XmlSerializerNamespaces Namespaces = new XmlSerializerNamespaces(new XmlQualifiedName[] {
				new XmlQualifiedName("cbl", "http://quabevex.com/Modernization/KenlyErr"),
				new XmlQualifiedName("xsi", "http://www.w3.org/2001/XMLSchema-instance")});
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
    public string SchemaLocation = @"http://quabevex.com/Modernization/KenlyErr KenlyErr.xsd";
    
    private CompilerVersionInformationType _compilerVersionInformation;
    
    private FileRefType _kenlyGen;
    
    private FileRefType _listing;
    
    private CompilerMessageType[] _message;
    
    private TotalsType _totals;
    
    private StatusType _status;

    private System.DateTime _timeStamp;
    private bool timeStampFieldSpecified;

    private bool _compilerVersionInformationSpecified;
    
    private bool _kenlyGenSpecified;
    
    private bool _listingSpecified;
    
    private bool _messageSpecified;
    
    private bool _totalsSpecified;
    
    private bool _statusSpecified;
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  public class CompilerVersionInformationType : ASTMObjectType {
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Product {
      get {
        return this._product;
      }
      set {
        this._product = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MajorVersion {
      get {
        return this._majorVersion;
      }
      set {
        this._majorVersion = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MinorVersion {
      get {
        return this._minorVersion;
      }
      set {
        this._minorVersion = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProductSpecified {
      get {
        return this._productSpecified;
      }
      set {
        this._productSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MajorVersionSpecified {
      get {
        return this._majorVersionSpecified;
      }
      set {
        this._majorVersionSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MinorVersionSpecified {
      get {
        return this._minorVersionSpecified;
      }
      set {
        this._minorVersionSpecified = value;
      }
    }
    
    private string _product;
    
    private string _majorVersion;
    
    private string _minorVersion;
    
    private bool _productSpecified;
    
    private bool _majorVersionSpecified;
    
    private bool _minorVersionSpecified;
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(TotalsType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileRefType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(KenlyErrType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompilerVersionInformationType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompilerMessageType))]
  public class ASTMObjectType : EntityBase<ASTMObjectType> {
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  public class StatusType : ASTMObjectType {
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string Value {
      get {
        return this._value;
      }
      set {
        this._value = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Text {
      get {
        return this._text;
      }
      set {
        this._text = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ValueSpecified {
      get {
        return this._valueSpecified;
      }
      set {
        this._valueSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TextSpecified {
      get {
        return this._textSpecified;
      }
      set {
        this._textSpecified = value;
      }
    }
    
    private string _value;
    
    private string _text;

    private bool _valueSpecified;
    
    private bool _textSpecified;
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  public class TotalsType : ASTMObjectType {
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string MissingCopybooks {
      get {
        return this._missingCopybooks;
      }
      set {
        this._missingCopybooks = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string OperandsNotDeclared {
      get {
        return this._operandsNotDeclared;
      }
      set {
        this._operandsNotDeclared = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string OtherSeriousErrors {
      get {
        return this._otherSeriousErrors;
      }
      set {
        this._otherSeriousErrors = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MissingCopybooksSpecified {
      get {
        return this._missingCopybooksSpecified;
      }
      set {
        this._missingCopybooksSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OperandsNotDeclaredSpecified {
      get {
        return this._operandsNotDeclaredSpecified;
      }
      set {
        this._operandsNotDeclaredSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtherSeriousErrorsSpecified {
      get {
        return this._otherSeriousErrorsSpecified;
      }
      set {
        this._otherSeriousErrorsSpecified = value;
      }
    }
    
    private string _missingCopybooks;
    
    private string _operandsNotDeclared;
    
    private string _otherSeriousErrors;
    
    private bool _missingCopybooksSpecified;
    
    private bool _operandsNotDeclaredSpecified;
    
    private bool _otherSeriousErrorsSpecified;
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  public class FileRefType : ASTMObjectType {
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string File {
      get {
        return this._file;
      }
      set {
        this._file = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FileSpecified {
      get {
        return this._fileSpecified;
      }
      set {
        this._fileSpecified = value;
      }
    }
    
    private string _file;
    
    private bool _fileSpecified;
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyErr")]
  public class CompilerMessageType : ASTMObjectType, IEquatable<CompilerMessageType> {
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string Line {
      get {
        return this._line;
      }
      set {
        this._line = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string Column {
      get {
        return this._column;
      }
      set {
        this._column = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string ErrorCode {
      get {
        return this._errorCode;
      }
      set {
        this._errorCode = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Text {
      get {
        return this._text;
      }
      set {
        this._text = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LineSpecified {
      get {
        return this._lineSpecified;
      }
      set {
        this._lineSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ColumnSpecified {
      get {
        return this._columnSpecified;
      }
      set {
        this._columnSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ErrorCodeSpecified {
      get {
        return this._errorCodeSpecified;
      }
      set {
        this._errorCodeSpecified = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TextSpecified {
      get {
        return this._textSpecified;
      }
      set {
        this._textSpecified = value;
      }
    }

    public int LineNum () {
        int result;
        if (!LineSpecified || !Int32.TryParse (Line, out result)) {
            result = 1;
        }
        return result;
    }
    public int ColumnNum () {
        int result;
        if (!ColumnSpecified || !Int32.TryParse (Column, out result)) {
            result = 1;
        }
        return result;
    }

        internal static CompilerMessageType CreateCompilerMessage
        (
            string errorCode,
            int line,
            int col,
            string errorText
        ) {
            return new CompilerMessageType () {
                ErrorCode = errorCode, ErrorCodeSpecified = true,
                Line = line.ToString(System.Globalization.CultureInfo.InvariantCulture), LineSpecified = true,
                Column = col.ToString(System.Globalization.CultureInfo.InvariantCulture), ColumnSpecified = true,
                Text = errorText, TextSpecified = true
            };

        }

        /// <summary>
        /// Return the ECM error code for those which have that error,
        /// null otherwise.
        /// </summary>
        [XmlIgnore]
        public string ECMErrorCode {
            get {
                string ecmErrorCode = null;
                if (this.ErrorCodeSpecified && this.ErrorCode == "0" && this.TextSpecified) {
                    ecmErrorCode = ECMErrorCodeFromText (this.Text);
                }
                return ecmErrorCode;
            }
        }
        internal static string ECMErrorCodeFromText (string errorMessageText) {
            string result = null;
            System.Text.RegularExpressions.Regex ecmCode = new System.Text.RegularExpressions.Regex (@"^ES(?<code>[0-9]{4})\b");
            var findCode = ecmCode.Match (errorMessageText);
            if (findCode.Success) {
                result = findCode.Groups["code"].Value;
            }
            return result;
        }

        #region IEquatable<CompilerMessageType> Members
        public bool Equals (CompilerMessageType other) {
            if (other == null) return false;
            if (object.ReferenceEquals (this, other)) return true;
            return string.Equals (this.Line, other.Line) && string.Equals (this.Column, other.Column)
                && string.Equals (this.ErrorCode, other.ErrorCode) && string.Equals (this.Text, other.Text);
        }
        public override int GetHashCode () {
            string l = this.Line == null ? "" : this.Line;
            string c = this.Column == null ? "" : this.Column;
            string ec = this.ErrorCode == null ? "" : this.ErrorCode;
            string t = this.Text == null ? "" : this.Text;
            var keyString = l + ":" + c + ":" + ec + ":" + t;
            return keyString.GetHashCode ();
        }

        #endregion
        
    private string _line;
    
    private string _column;
    
    private string _errorCode;
    
    private string _text;
    
    private bool _lineSpecified;
    
    private bool _columnSpecified;
    
    private bool _errorCodeSpecified;
    
    private bool _textSpecified;
  }

}
