/*
 * Models the OBJECT-COMPUTER paragraph as three optional child elements: memory size, program
 * collating sequence and segment limit. ConfigurationSectionType holds one of these as its
 * ObjectComputer. XmlSerializer reads each child's flag to decide whether to write that child and
 * sets the flag when it finds the child, so code that builds this object must set the flag along
 * with the value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable(), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough()]
    public class ObjectComputerType : CobolObjectType {

        private MemorySizeType _memorySize;

        private ProgramCollatingSequenceType _programCollatingSequence;

        private SegmentLimitType _segmentLimit;

        private bool _memorySizeSpecified;

        private bool _programCollatingSequenceSpecified;

        private bool _segmentLimitSpecified;

        [XmlIgnore()]
        public bool MemorySizeSpecified {
            get {
                return this._memorySizeSpecified;
            }
            set {
                this._memorySizeSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ProgramCollatingSequenceSpecified {
            get {
                return this._programCollatingSequenceSpecified;
            }
            set {
                this._programCollatingSequenceSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool SegmentLimitSpecified {
            get {
                return this._segmentLimitSpecified;
            }
            set {
                this._segmentLimitSpecified = value;
            }
        }

        /// <summary>
        /// Children are written in the order MemorySize, ProgramCollatingSequence, SegmentLimit, as
        /// Order values 0 to 2 set.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public MemorySizeType MemorySize {
            get {
                return this._memorySize;
            }
            set {
                this._memorySize = value;
            }
        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ProgramCollatingSequenceType ProgramCollatingSequence {
            get {
                return this._programCollatingSequence;
            }
            set {
                this._programCollatingSequence = value;
            }
        }

        /// <summary>
        /// SegmentLimit carries its number as a string attribute inside SegmentLimitType, not as
        /// element text.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public SegmentLimitType SegmentLimit {
            get {
                return this._segmentLimit;
            }
            set {
                this._segmentLimit = value;
            }
        }
    }
}
