/*
 * Reads a component-annotation XML document into an IComponentAnnotations object through a chain
 * of nested deserialisers, one per element level: Component, Events, Event, Arguments, Argument,
 * ArgumentCase, ArgumentMatches and ArgumentMatch. Each level scans its own child elements and
 * hands each recognised child's subtree to the next level's deserialiser. It passes along the same
 * component object plus the annotation created at its own level. Every level calls SkipDepth0Nodes
 * first. Then, for each child element, it opens ReadSubtree and closes it in a finally block, so
 * the parent reader moves to that child's end and grandchildren are never matched at the wrong
 * level.
 */
using QuabeVex.COBOL;
using System;
using System.Xml;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.Engine {
  /// <summary>
  /// Entry point of the chain; the component handed in must already carry its name, because the
  /// document's Component element is checked against it.
  /// </summary>
  [COBOL.Info.Settings(0, 4, 0)]
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserCtfComponentAnnotation : AbstractDeserialiser {
    public DeserialiserCtfComponentAnnotation(IComponentAnnotations p_componentAnnotations) : base(p_componentAnnotations) {
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      string __strReportData = null;

      bool __componentFound = false;

      // DeserialisationObject holds the component given to the base constructor; it is cast back
      // here and passed down unchanged to every nested deserialiser.
      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          // The subtree reader sees this element and its descendants; closing it in the finally
          // block advances p_xmlReader to the element's end, so the next Read continues with the
          // following sibling instead of descending into the element.
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            // Only the first Component element is used; the flag makes any later one be read past
            // and ignored.
            if (p_xmlReader.LocalName.CompareTo("Component") == 0 && !__componentFound) {
                __componentFound = true;

                __strReportData = p_xmlReader.GetAttribute("Name");

                // The Name match ignores case, so "abc" in the file matches a component named
                // "ABC"; a missing or different Name throws XmlException and stops the load before
                // anything on the component is changed.
                if (__strReportData == null
                    || String.Compare(__strReportData, __component.GetName(), true) != 0) {
                  throw new XmlException("Unexpected 'Name' attribute value. Expected = '" + __component.GetName() + "'; Actual to '" + __strReportData + "'");
                }

                __strReportData = p_xmlReader.GetAttribute("Description");

                // Description is optional; when it is absent, the component's existing annotation
                // is left as it is.
                if (__strReportData != null) {
                  __component.SetComponentAnnotation(__strReportData);
                }

                // The Component element's body is read from the subtree reader, not from
                // p_xmlReader, so it cannot run past the Component's end.
                __deserialiser = new DeserialiserComponent(__component);

                __deserialiser.Deserialise(__xmlReader);
            }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the ArgumentCase children of one Argument element into the argument annotation given at
  /// construction.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserArgument : AbstractDeserialiser {
    private IArgumentAnnotation _argumentAnnotation;

    public DeserialiserArgument(IComponentAnnotations p_componentAnnotations, IArgumentAnnotation p_argumentAnnotation) : base(p_componentAnnotations) {
      this._argumentAnnotation = p_argumentAnnotation;
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IArgumentCase __argumentCase = null;

      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            if (p_xmlReader.LocalName.CompareTo("ArgumentCase") == 0) {
              // Attributes pass as raw strings and are null when absent; turning them into values
              // is left to SetArgumentCase.
              __argumentCase =
                this._argumentAnnotation.SetArgumentCase
                  (p_xmlReader.GetAttribute("Index"),
                   p_xmlReader.GetAttribute("Value"),
                   p_xmlReader.GetAttribute("Description"));

              // A null result means no case was created, and that case's nested ArgumentMatches
              // content is skipped without error.
              if (__argumentCase != null) {
                __deserialiser = new DeserialiserArgumentCase(__component, __argumentCase);

                __deserialiser.Deserialise(__xmlReader);
              } }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the ArgumentMatches sections of one case; unlike Component, Events and Arguments, every
  /// such section is processed, not just the first.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserArgumentCase : AbstractDeserialiser {
    private IArgumentCase _argumentCase;

    public DeserialiserArgumentCase(IComponentAnnotations p_componentAnnotations, IArgumentCase p_argumentCase) : base(p_componentAnnotations) {
      this._argumentCase = p_argumentCase;
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            // With a null case the elements are still read past, so the document is consumed but
            // nothing is recorded.
            if (p_xmlReader.LocalName.CompareTo("ArgumentMatches") == 0 && this._argumentCase != null) {
              __deserialiser = new DeserialiserArgumentMatches(__component, this._argumentCase);

              __deserialiser.Deserialise(__xmlReader);
            }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Innermost level: each ArgumentMatch element adds one Index/Value pair to the case, and no
  /// deeper element is examined.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserArgumentMatches : AbstractDeserialiser {
    private IArgumentCase _argumentCase;

    public DeserialiserArgumentMatches(IComponentAnnotations p_componentAnnotations, IArgumentCase p_argumentCase) : base(p_componentAnnotations) {
      this._argumentCase = p_argumentCase;
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            if (p_xmlReader.LocalName.CompareTo("ArgumentMatch") == 0 && this._argumentCase != null) {
              // Both attributes go through as strings, possibly null; three ArgumentMatch elements
              // lead to three AddMatch calls in document order.
              this._argumentCase.AddMatch(p_xmlReader.GetAttribute("Index"), p_xmlReader.GetAttribute("Value"));
            }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the Argument children of one Arguments section, creating each argument's annotation on
  /// the event it was given.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserArguments : AbstractDeserialiser {
    private IEventAnnotation _eventAnnotation;

    public DeserialiserArguments(IComponentAnnotations p_componentAnnotations, IEventAnnotation p_eventAnnotation) : base(p_componentAnnotations) {
      this._eventAnnotation = p_eventAnnotation;
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IArgumentAnnotation __argumentAnnotation = null;

      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            if (p_xmlReader.LocalName.CompareTo("Argument") == 0) {
              // Index, Description and CaseDescriptionFormat go to the event, which returns the
              // annotation that this argument's cases are then attached to.
              __argumentAnnotation =
                this._eventAnnotation.SetArgumentAnnotation
                  (p_xmlReader.GetAttribute("Index"),
                   p_xmlReader.GetAttribute("Description"),
                   p_xmlReader.GetAttribute("CaseDescriptionFormat"));

              // A null annotation skips the argument's ArgumentCase children.
              if (__argumentAnnotation != null) {
                __deserialiser = new DeserialiserArgument(__component, __argumentAnnotation);

                __deserialiser.Deserialise(__xmlReader);
              } }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the body of the Component element; only its first Events child is used.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserComponent : AbstractDeserialiser {
    public DeserialiserComponent(IComponentAnnotations p_componentAnnotations) : base(p_componentAnnotations) {
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      bool __eventsFound = false;

      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            // The flag makes a second Events section be skipped rather than merged with the first.
            if (p_xmlReader.LocalName.CompareTo("Events") == 0 && !__eventsFound) {
                __eventsFound = true;

                __deserialiser = new DeserialiserEvents(__component);

                __deserialiser.Deserialise(__xmlReader);
            }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads each Event child of the Events section; every one is processed.
  /// </summary>
  [COBOL.Info.Settings(0, 4, 0)]
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserEvents : AbstractDeserialiser {
    public DeserialiserEvents(IComponentAnnotations p_componentAnnotations) : base(p_componentAnnotations) {
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      IEventAnnotation __eventAnnotation = null;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            if (p_xmlReader.LocalName.CompareTo("Event") == 0) {
              // The event is registered on the component itself with its Id, Description and
              // DataFormat; a null result skips that event's Arguments.
              __eventAnnotation =
                __component.SetEventAnnotation
                  (p_xmlReader.GetAttribute("Id"),
                   p_xmlReader.GetAttribute("Description"),
                   p_xmlReader.GetAttribute("DataFormat"));

              if (__eventAnnotation != null) {
                __deserialiser = new DeserialiserEvent(__component, __eventAnnotation);

                __deserialiser.Deserialise(__xmlReader);
              } }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the body of one Event element; only its first Arguments child is used, and it receives
  /// this event's annotation so the arguments attach to this event.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class DeserialiserEvent : AbstractDeserialiser {
    private IEventAnnotation _eventAnnotation;

    public DeserialiserEvent(IComponentAnnotations p_componentAnnotations, IEventAnnotation p_eventAnnotation) : base(p_componentAnnotations) {
      this._eventAnnotation = p_eventAnnotation;
    }

    public override void Deserialise(XmlReader p_xmlReader) {
      IComponentAnnotations __component = (IComponentAnnotations) DeserialisationObject;

      AbstractDeserialiser __deserialiser = null;

      bool __argsFound = false;

      XmlReader __xmlReader = null;

      this.SkipDepth0Nodes(p_xmlReader);

      while (p_xmlReader.Read()) {
        if (p_xmlReader.NodeType == XmlNodeType.Element) {
          __xmlReader = p_xmlReader.ReadSubtree();
          try {
            if (p_xmlReader.LocalName.CompareTo("Arguments") == 0 && !__argsFound) {
                __argsFound = true;

                __deserialiser = new DeserialiserArguments(__component, this._eventAnnotation
);

                __deserialiser.Deserialise(__xmlReader);
            }
          } finally {
            __xmlReader.Close();
          }
        }
      }
    }
  }

} // "QuabeVex.CTF.Viewer.Engine"
