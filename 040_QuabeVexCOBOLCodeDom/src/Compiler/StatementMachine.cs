/*
 * Turns a stream of opened and closed checker tags for one sentence into CodeDom statements
 * appended to a single method. OpenTag builds a tree of Node objects under a cursor (_node):
 * Assignment and Invoke tags start a new statement root, most other tags add an expression child,
 * and a non-atomic child becomes the cursor until its close tag pops back to the parent. When
 * CloseTag sees an Assignment or Invoke close, the Build methods translate the finished tree, and
 * the result is added to the method after any comment or snippet tokens that precede it in the
 * source listing. A size-of-target assignment switches on an array-create mode: ArrayInitializer
 * nodes wait in a pending list, collect values from indexed assignments, and are then either
 * substituted into a later statement or emitted as statements of their own. Whether an expression
 * is the source or the target of an assignment comes from flags set by the Data_Source,
 * Data_Target, Invoke and Returning tags.
 */
using System;
using System.CodeDom;
using System.Diagnostics;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuabeVex.COBOL.CompilerUtil;
using QuabeVex.COBOL.Logger;
using QuabeVex.COBOL.ReservedWord;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	/// <summary>
	/// Builder state that holds one tree under construction in _node and, at each statement close,
	/// converts it into CodeDom statements for _method; the nested Node types below make up that
	/// tree.
	/// </summary>
	public class StatementMachine : BuilderState
	{
		#region Nodes

		/// <summary>
		/// Ordered child list backed by an untyped ArrayList; the indexer setter lets
		/// ScanAndSubstituteRecursion replace a child in place, and the getter yields null for any
		/// entry that is not a Node.
		/// </summary>
		internal class NodeList
		{
			public void Add(Node node)
			{
				this._nodes.Add(node);
			}

			public int Count
			{
				get
				{
					return this._nodes.Count;
				}
			}

			public Node this[int i]
			{
				get
				{
					return this._nodes[i] as Node;
				}
				set
				{
					this._nodes[i] = value;
				}
			}
			private ArrayList _nodes = new ArrayList();

		}

		/// <summary>
		/// Base tree node. IsAtomic decides how the builder cursor moves: adding an atomic child
		/// leaves the cursor on the parent, while adding a non-atomic one moves the cursor down, so
		/// the following tags nest inside it until a close tag pops back through Pop.
		/// </summary>
		internal abstract class Node
		{
			/// <summary>
			/// Source location; OpenTag sets it only on statement roots, and AddStatement reads it
			/// to find the comment tokens that precede the statement.
			/// </summary>
			public TextLoc _location;
			private NodeList _children;
			/// <summary>
			/// Back link used by Pop, and by ScanAndSubstituteRecursion to spot a VarRef that is an
			/// indexer's array operand; statement roots keep it null.
			/// </summary>
			public Node _parent;

			/// <summary>
			/// Appends node as the last child, re-parents it, and returns the node the cursor
			/// should point at next. Example: adding a VarRef (atomic) returns this, while adding a
			/// Cast returns the Cast, so later tags nest under the cast.
			/// </summary>
			public virtual Node AddNode(Node node)
			{
				this.Children.Add(node);
				node._parent = this;
                if (node.IsAtomic)
                {
                    return this;
                }
                else
                {
                    return node;
                }
                
			}

			/// <summary>
			/// Created on first access, so leaves that never get children never allocate a list.
			/// </summary>
			public NodeList Children
			{
				get
				{
					if (this._children == null)
					{
						this._children = new NodeList();
					}
					return this._children;
				}
			}

            /// <summary>
            /// Moves the cursor up one level; on a statement root this yields null, which is how
            /// CloseStatement leaves the machine with no open tree.
            /// </summary>
            public virtual Node Pop()
            {
                return _parent;
            }

			/// <summary>
			/// True for leaves (VarRef, Primitive, UnhandledOpd); their tags have no case in
			/// CloseTag, so they must not become the cursor.
			/// </summary>
			public abstract bool IsAtomic { get; }
		}


		internal abstract class Statement : Node
		{
		}

		/// <summary>
		/// Statement whose first two children are the target and the source, in whichever order
		/// their tags arrived; the AssignmentSource flag on each child, not its position, tells
		/// them apart.
		/// </summary>
		internal class Assignment : Statement
		{
			/// <summary>
			/// Returns the first of the first two children not flagged as source. Example: children
			/// [VarRef(source=false), Primitive(source=true)] give the VarRef; if both are flagged
			/// as source the result is null.
			/// </summary>
			public Expression Lvalue 
			{
				get 
				{
					if (Children.Count > 0)
					{
                        if (!((Expression)Children[0]).AssignmentSource)
                        {
                            return Children[0] as Expression;
                        }                        
                    }
                    if (Children.Count > 1)
                    {
                        if (!((Expression)Children[1]).AssignmentSource)
                        {
                            return Children[1] as Expression;
                        }
                    }
					return null;
				}
			}

            /// <summary>
            /// Mirror of Lvalue: the first of the first two children flagged as source, or null
            /// when neither is.
            /// </summary>
            public Expression Rvalue
            {
                get
                {
                    if (Children.Count > 0)
                    {
                        if (((Expression)Children[0]).AssignmentSource)
                        {
                            return Children[0] as Expression;
                        }
                    }
                    if (Children.Count > 1)
                    {
                        if (((Expression)Children[1]).AssignmentSource)
                        {
                            return Children[1] as Expression;
                        }
                    }
                    return null;
                }
            }
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
		}

        /// <summary>
        /// Statement form of a call; its children are the call target, the method-name Primitive,
        /// an optional argument container and, last, an optional Returning node, which
        /// BuildInvokeStatement separates out.
        /// </summary>
        internal class Invoke_Stmt : Statement
        {         
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
        }

		/// <summary>
		/// Base of all expression nodes; AssignmentSource is copied from IsSourceorTarget when
		/// OpenTag creates the node, so it reflects the source or target context at that moment.
		/// </summary>
		internal abstract class Expression : Node
		{
            private bool _assignemtnsource = false;
            public bool AssignmentSource { get { return _assignemtnsource; } set { _assignemtnsource = value; } }
		}

        /// <summary>
        /// Property access whose single child is the target object; BuildExpression turns it into a
        /// CodePropertyReferenceExpression named by Name.
        /// </summary>
        internal class PropertyRef : Expression
        {
            private string _name;

            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }
       
        /// <summary>
        /// Field access built like PropertyRef: child 0 is the target object and Name is the field.
        /// </summary>
        internal class FieldRef : Expression
        {
            private string _name;

            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
            
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
        }

        /// <summary>
        /// Leaf for an operand marked by a Tag attribute; BuildExpression turns the two known tag
        /// values into true or false and every other value into the integer 0.
        /// </summary>
        internal class UnhandledOpd : Expression
        {
            public int _tag=0;

            public override bool IsAtomic
            {
                get
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Argument wrapper; BuildByExpression unwraps it to its first child, so only the wrapped
        /// expression reaches the output.
        /// </summary>
        internal class ByVal : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Built the same way as ByVal: only its first child is emitted.
        /// </summary>
        internal class ByRef : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Container whose children are the call arguments; BuildArgs reads it as child 2 of an
        /// Invoke_Op.
        /// </summary>
        internal class ArgumentList : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Holds the receiving expression of an invoke; its tag switches the flags to target mode,
        /// so it and its children are flagged as assignment targets.
        /// </summary>
        internal class Returning : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Expression form of a call: child 0 is the target, child 1 the method-name Primitive,
        /// child 2 the optional argument container.
        /// </summary>
        internal class Invoke_Op : Expression
        {
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
        }
		/// <summary>
		/// Leaf that refers either to a named type (TypeName set, including the SELF and SUPER
		/// markers) or, when TypeName is empty, to a data item looked up by Id.
		/// </summary>
		internal class VarRef : Expression
		{
			private int			_id;
			private string		_typename;

			public int Id
			{
				get
				{
					return this._id;
				}
				set
				{
					this._id = value;
				}
			}

            public string TypeName
            {
                get
                {
                    return _typename;
                }
                set
                {
                    _typename = value;
                }
            }

			public override bool IsAtomic
			{
				get
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Literal leaf; depending on which attribute OpenTag found, Value holds a string, int,
		/// bool or double, and method names travel in it as strings.
		/// </summary>
		internal class Primitive : Expression
		{
			private object _value;

			public object Value 
			{
				get 
				{
					return _value;
				}
				set
				{
					_value = value;
				}
			}
				
			public override bool IsAtomic
			{
				get
				{
					return true;
				}
			}
		}

        /// <summary>
        /// Conversion node with either two children (operand, then target type) or one child plus
        /// the TypeName taken from the tag's Suffix attribute.
        /// </summary>
        internal class Cast : Expression
        {
            private string _typename;

            public string TypeName
            {
                get
                {
                    return _typename;
                }
                set
                {
                    _typename = value;
                }
            }

            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// typeof node; its first child, when it is a VarRef, names the type.
        /// </summary>
        internal class TypeOf : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Element access: child 0 is the array and child 1 a Primitive holding an int subscript
        /// that is treated as 1-based.
        /// </summary>
        internal class Indexer : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Argument that packs values into an array of ArrayType; its first child is a container
        /// whose children become the array initializers in BuildArgs.
        /// </summary>
        internal class Array_Parameter : Expression
        {
            private string _arrayType;

            public string ArrayType
            {
                get
                {
                    return _arrayType;
                }
                set
                {
                    _arrayType = value;
                }
            }

            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Delegate creation with a fixed child shape read by BuildExpression: child 0 is a VarRef
        /// for the delegate type, and child 2 leads down to an Invoke_Op that gives the target and
        /// method name.
        /// </summary>
        internal class Delegate_Create : Expression
        {
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
        }

		/// <summary>
		/// Target of a size-of assignment; its first child VarRef names the array being sized, and
		/// BuildAssignmentStatement uses it to start array-create mode.
		/// </summary>
		internal class SizeTarget : Expression
		{
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
		}
		/// <summary>
		/// Enum member access by Name with an optional target child; it is built as a field
		/// reference.
		/// </summary>
		internal class Enum : Expression
		{
			private string			_name;

			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}

			public string Name
			{
				get
				{
					return this._name;
				}
				set
				{
					this._name = value;
				}
			}
		}
		/// <summary>
		/// Two-operand bitwise OR; BinaryAnd below is the AND counterpart, and both are built
		/// through BuildBinaryOperator.
		/// </summary>
		internal class BinaryOr : Expression
		{
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
		}
		internal class BinaryAnd : Expression
		{
			public override bool IsAtomic
			{
				get
				{
					return false;
				}
			}
		}

        /// <summary>
        /// Array creation for a data item: either a size expression or a list of initializer
        /// expressions held as its children. It serves as a statement target in AddArrayInitializer
        /// and as an expression substituted into later statements.
        /// </summary>
        internal class ArrayInitializer : Expression
        {
            private DataItem				_target;
            private Expression				_size;

			/// <summary>
			/// Used by OpenTag for Local_Const and Set_Array_Data; the target is set afterwards
			/// through Data.
			/// </summary>
			public ArrayInitializer()
			{
			}

            public ArrayInitializer(DataItem target, Expression size)
            {
                _target = target;
                _size = size;
            }

            public DataItem Data
            {
                get
                {
                    return this._target;
                }
                set
                {
                    this._target = value;
                }
            }
            /// <summary>
            /// Initializers are the node's own children, so expressions attached by AddNode during
            /// tag processing, or added by BuildAssignmentStatement, end up here.
            /// </summary>
            public NodeList					Initializers 
            {
                get
                {
                    return this.Children;
                }
            }
            /// <summary>
            /// Id of the target data item; FindInitializer and BuildAssignmentStatement match
            /// VarRef ids against it.
            /// </summary>
            public int TargetId
            {
                get
                {
                    return this._target._id;
                }
            }
            public DataItem Target
            {
                get
                {
                    return this._target;
                }
            }
				
            public override bool IsAtomic
            {
                get
                {
                    return false;
                }
            }
            public DataItem.STORAGE Storage
            {
                get
                {
                    return this._target.Storage;
                }
            }
            public Expression SizeExpression
            {
                get
                {
                    return this._size;
                }
            }

        }
		#endregion

		/// <summary>
		/// Dummy_Object tag values that BuildExpression maps to the boolean literals true and
		/// false.
		/// </summary>
		private const int DummyTrueTag = 31;
		private const int DummyFalseTag = 32;

		/// <summary>
		/// Method whose Statements collection receives every built statement, comment and snippet.
		/// </summary>
		private CodeMemberMethod	_method;
		/// <summary>
		/// Builder cursor: the node that new expressions are added under; null between statements.
		/// </summary>
		private Node				_node;   

		public StatementMachine(CodeDOMBuilder builder, CodeMemberMethod cmm)
			: base(builder)
		{
			this._method = cmm;
		}


		#region <<<< Build Expression >>>>
		/// <summary>
		/// Dispatches on the node's runtime type and returns the CodeDom expression for it,
		/// recursing into children; a null node and an unrecognised node type both give null. The
		/// node classes do not derive from one another, so the order of the checks does not change
		/// the result.
		/// </summary>
		private CodeExpression BuildExpression(Expression exp)
		{
			if (exp == null)
			{
				return null;
			}

			if (exp is VarRef)
			{
				return BuildVarRefExpression(exp as VarRef);
			}

			if (exp is Primitive)
			{
				return new CodePrimitiveExpression(((Primitive)exp).Value);
			}
            // Argument-passing wrappers add nothing of their own; only the wrapped expression is
            // built.
            if (exp is ByRef || exp is ByVal)
            {
                return BuildByExpression(exp);
            }
            if (exp is Invoke_Op)
            {
                 return BuildInvokeExpression(exp);
            }
            // Property and field references take their target object from child 0.
            if (exp is PropertyRef)
            {
                CodePropertyReferenceExpression cd = new CodePropertyReferenceExpression();
                cd.PropertyName = ((PropertyRef)exp).Name;
                cd.TargetObject = BuildExpression(exp.Children[0] as Expression);
                return cd;
            }
            if (exp is FieldRef)
            {
                CodeFieldReferenceExpression cf = new CodeFieldReferenceExpression();
                cf.FieldName = ((FieldRef)exp).Name;
                cf.TargetObject = BuildExpression(exp.Children[0] as Expression);
                return cf;
            }
            // Example: a Dummy_Object tag value equal to DummyTrueTag builds the literal true; any
            // value other than the two constants builds 0.
            if (exp is UnhandledOpd)
            {
                switch (((UnhandledOpd)exp)._tag)
                {
                    case DummyTrueTag:
                        return new CodePrimitiveExpression(true);
                    case DummyFalseTag:
                        return new CodePrimitiveExpression(false);
                    default:
                        return new CodePrimitiveExpression(0);
                }

            }
            // Child 0 names the delegate type, either directly by TypeName or through the
            // repository by Id.
            if (exp is Delegate_Create)
            {
                CodeDelegateCreateExpression de = new CodeDelegateCreateExpression();
                VarRef vr = exp.Children[0] as VarRef;

                if (!string.IsNullOrEmpty(vr.TypeName))
                {
                    de.DelegateType = new CodeTypeReference(vr.TypeName); 
                }
                else
                {
                    de.DelegateType = new CodeTypeReference(_builder.Repository.GetExternalName(vr.Id));
                }
                // The bound method sits at a fixed depth: child 2, its first child, and that
                // node's first child must be the Invoke_Op, whose child 0 is the target and child
                // 1 the method-name string.
                Invoke_Op io = exp.Children[2].Children[0].Children[0] as Invoke_Op;
                de.TargetObject = BuildExpression((io.Children[0] as Expression));
                de.MethodName = (((Primitive)io.Children[1]).Value as string);
                return de;
            }

            if (exp is Cast)
            {
                return BuildCastExpression(exp);
            }

            if (exp is TypeOf)
            {
                return BuildTypeofExpression(exp);
            }

            if (exp is Indexer)
            {
                return BuildIndexerExpression(exp);
            }

            // The creation lists its initializers when any were collected; only when there are
            // none is the size expression used, so only one of the two is set.
            if (exp is ArrayInitializer)
            {
                CodeArrayCreateExpression ca = new CodeArrayCreateExpression();
                ArrayInitializer ai = exp as ArrayInitializer;
                ca.CreateType = new CodeTypeReference(ai.Target.Type);
                if (ai.Initializers.Count > 0)
                {
                    for(int i = 0; i < ai.Initializers.Count;i ++)
                    {
                        Expression init = ai.Initializers[i] as Expression;
                        ca.Initializers.Add(BuildExpression(init));
                    }
                }
                else
                {
                    ca.SizeExpression = BuildExpression(ai.SizeExpression);
                }
                return ca;
            }

            // Without a target child the field reference gets a null target object.
            if (exp is Enum)
            {
                CodeExpression target = null;
                if (exp.Children.Count > 0)
                {
                    target = BuildExpression(exp.Children[0] as Expression);
                }
                return new CodeFieldReferenceExpression(target, ((Enum)exp).Name);
            }

            // BuildBinaryOperator supplies both operands; only the operator type is set here.
            if (exp is BinaryOr)
            {
                CodeBinaryOperatorExpression bo = BuildBinaryOperator(exp);
                bo.Operator = CodeBinaryOperatorType.BitwiseOr;
                return bo;
            }
            if (exp is BinaryAnd)
            {
                CodeBinaryOperatorExpression ba = BuildBinaryOperator(exp);
                ba.Operator = CodeBinaryOperatorType.BitwiseAnd;
                return ba;
            }

			return null;
		}

		/// <summary>
		/// Resolves a VarRef in priority order: an explicit TypeName (SELF gives this, SUPER gives
		/// base, any other name a type reference), then the data dictionary by Id, falling back to
		/// the repository's external name as a type when the Id is not a data item.
		/// </summary>
		private CodeExpression BuildVarRefExpression(VarRef vr)
		{
			if (!string.IsNullOrEmpty(vr.TypeName))
			{
                if (vr.TypeName == "SELF")
                {
                    return new CodeThisReferenceExpression();
                }
                if (vr.TypeName == "SUPER")
                {
                    return new CodeBaseReferenceExpression();
                }
				return new CodeTypeReferenceExpression(vr.TypeName);
			}
			DataItem data = _builder.DataDictionary[vr.Id];
			if (data == null)
			{
				string externalName = _builder.Repository.GetExternalName(vr.Id);
				return new CodeTypeReferenceExpression(externalName);
			}

            // A data item named SELF, in any letter case, also means this.
            if (data.Name.ToUpper(CultureInfo.InvariantCulture).Equals("SELF"))
            {
                return new CodeThisReferenceExpression();
            }
            CodeArrayCreateExpression cv;
            // A data item that received a literal array through an ArrayInitializer target is
            // replaced by that stored array-creation expression instead of a variable reference.
            if (_arraycrt_dict.TryGetValue(data.Name, out cv))
            {
                return cv;
            }

            // Object and factory storage items are fields of the generated type; other items are
            // local variables referenced by name.
            if (data.Storage == DataItem.STORAGE.OBJECT_STORAGE || data.Storage == DataItem.STORAGE.FACTORY_STORAGE)
            {
                return (CodeFieldReferenceExpression)data;
            }
            return new CodeVariableReferenceExpression(data.Name);
		}

		/// <summary>
		/// Unwraps ByVal or ByRef; returns null when the first child slot holds no Node.
		/// </summary>
		private CodeExpression BuildByExpression(Expression exp)
		{
			CodeExpression expression = null;
			if (exp.Children[0] != null)
			{
				expression =  BuildExpression(exp.Children[0] as Expression);
			}

			return expression;
		}

        /// <summary>
        /// Builds a call from child 0 (target), child 1 (method name) and the argument container at
        /// child 2. A target that builds to a literal is reinterpreted as a type name, so a literal
        /// "System.Console" becomes a type reference for a static call.
        /// </summary>
        private CodeExpression BuildInvokeExpression(Expression exp)
        {
            CodeExpression invokeTarget = BuildExpression(exp.Children[0] as Expression);
            CodePrimitiveExpression primtarget = invokeTarget as CodePrimitiveExpression;
            if (primtarget != null)
            {

                CodeTypeReferenceExpression primtarget1 = new CodeTypeReferenceExpression(primtarget.Value.ToString());
                invokeTarget = primtarget1;
                
            }
            Primitive methodName = exp.Children[1] as Primitive;
            CodeExpression[] args = BuildArgs(exp, 2);
            // A method name of NEW (any case) or .ctor on a type target becomes an object
            // creation; on any other target it falls through to an ordinary call with that name.
            if("NEW".Equals(methodName.Value.ToString(),StringComparison.InvariantCultureIgnoreCase) || ".ctor".Equals(methodName.Value.ToString()))
            {
                CodeTypeReferenceExpression typeRef = invokeTarget as CodeTypeReferenceExpression;
                if(typeRef != null)
                {
                    return new CodeObjectCreateExpression(typeRef.Type, args);
                }
            }
            return new CodeMethodInvokeExpression(invokeTarget, methodName.Value.ToString(), args);
        }

        /// <summary>
        /// Two-child form: the second child must build to a type reference or a literal type name.
        /// One-child form: the type comes from TypeName. Any other shape, or a type that cannot be
        /// resolved this way, yields null.
        /// </summary>
        private CodeExpression BuildCastExpression(Expression exp)
        {
            CodeCastExpression cc = new CodeCastExpression();
            if (exp.Children.Count == 2)
            {
                cc.Expression = BuildExpression(exp.Children[0] as Expression);
                CodeExpression target = BuildExpression(exp.Children[1] as Expression);
                CodeTypeReferenceExpression varref = target as CodeTypeReferenceExpression;
                if (varref != null)
                {
                    cc.TargetType = varref.Type;
                    return cc;
                }
                CodePrimitiveExpression tname = target as CodePrimitiveExpression;
                if (tname != null)
                {
                    cc.TargetType = new CodeTypeReference(tname.Value as string);
                    return cc;

                }
            }
            else if (exp.Children.Count == 1)
            {
                Cast temp = exp as Cast;
                cc.Expression = BuildExpression(exp.Children[0] as Expression);
                if (!string.IsNullOrEmpty(temp.TypeName))
                {
                    cc.TargetType = new CodeTypeReference(temp.TypeName);
                    return cc;
                }
            }
            return null;

        }

        /// <summary>
        /// When there is no VarRef child, the CodeTypeOfExpression is returned with its default
        /// type.
        /// </summary>
        private CodeExpression BuildTypeofExpression(Expression exp)
        {
            CodeTypeOfExpression cd = new CodeTypeOfExpression();
            if (exp.Children.Count > 0)
            {
                VarRef vr = exp.Children[0] as VarRef;
                if (vr != null)
                {
                    if (!string.IsNullOrEmpty(vr.TypeName))
                    {
                        cd.Type = new CodeTypeReference(vr.TypeName);
                    }
                    else
                    {
                        cd.Type = new CodeTypeReference(_builder.Repository.GetExternalName(vr.Id));
                    }
                }
            }
            return cd;
        }

        /// <summary>
        /// Supports a single literal int subscript and shifts it to 0-based, so subscript 3 in the
        /// source becomes index 2. A non-literal or non-int subscript, or fewer than two children,
        /// yields null.
        /// </summary>
        private CodeExpression BuildIndexerExpression(Expression exp)
        {
            CodeArrayIndexerExpression ca = new CodeArrayIndexerExpression();
            if (exp.Children.Count > 1)
            {
                ca.TargetObject = BuildExpression(exp.Children[0] as Expression);
                Primitive index = exp.Children[1] as Primitive;
                if (index != null)
                {
                    int i = 0;
                    if (index.Value is int)
                    {
                        try
                        {
                            i = (int)index.Value;
                            i--;
                            ca.Indices.Add(new CodePrimitiveExpression(i));
                            return ca;
                        }
                        catch (Exception)
                        {
                            return null;
                        }

                    }
                }
            }

            return null;
        }

		/// <summary>
		/// Reads the argument container at child index pos. An Array_Parameter container produces a
		/// single argument, an array creation whose initializers are the inner container's
		/// children; otherwise each child becomes one argument, in order. No child at pos gives an
		/// empty array.
		/// </summary>
		private CodeExpression[] BuildArgs(Expression exp, int pos)
		{
            CodeArrayCreateExpression ccd = null;
			if (exp.Children.Count > pos)
			{
				Expression args = exp.Children[pos] as Expression;
                List<CodeExpression> cel = new List<CodeExpression>();
                if (args is Array_Parameter)
                {
                    
                    Array_Parameter ap = args as Array_Parameter;
                    ccd = new CodeArrayCreateExpression();
                    ccd.CreateType = new CodeTypeReference(ap.ArrayType);
                    _builder.Logger.LogDebug("array type {0}", ccd.CreateType.BaseType);
                    cel.Add(ccd);
                    args = args.Children[0] as Expression;

                }
				for(int i = 0; i <  args.Children.Count;i ++)
				{
					Expression child =  args.Children[i] as Expression;
                    if (ccd != null)
                    {
                        ccd.Initializers.Add(BuildExpression(child));
                        // The resolved element type is only logged; it plays no part in building
                        // the array.
                        _builder.Logger.LogDebug("array initializer {0}", ResolveExpressionType(child));
                    }
					else
                    {

                        child = args.Children[i] as Expression;
                        cel.Add(BuildExpression(child));
                    }
				}
                return cel.ToArray();
			}
            return new CodeExpression[0];
		}
		#endregion

		#region <<<< AddStatements >

        /// <summary>
        /// Emits a pending array creation as a statement of its own: a field assignment for object
        /// or factory storage, otherwise the data item's variable declaration with the array as its
        /// initializer.
        /// </summary>
        private void AddArrayInitializer(ArrayInitializer init)
        {
            CodeStatement   cs;
            if (init.Storage == DataItem.STORAGE.FACTORY_STORAGE || init.Storage == DataItem.STORAGE.OBJECT_STORAGE)
            {
                CodeFieldReferenceExpression target = (CodeFieldReferenceExpression)init.Target;
                cs = new CodeAssignStatement(target, BuildExpression(init));
            }
            else
            {
                CodeVariableDeclarationStatement target = (CodeVariableDeclarationStatement)init.Target;
                target.InitExpression = BuildExpression(init);
                cs = target;
            }

            if (cs != null)
            {
                _method.Statements.Add(cs);
            }
        }

        /// <summary>
        /// Array-creation expressions keyed by data item name, filled when an ArrayInitializer is
        /// an assignment target; BuildVarRefExpression substitutes them for later references to
        /// that name.
        /// </summary>
        Dictionary<string,CodeArrayCreateExpression> _arraycrt_dict = new Dictionary<string,CodeArrayCreateExpression>();

		/// <summary>
		/// Builds the CodeDom statement for a closed statement tree and appends it after any
		/// comment or snippet tokens that precede it in the source. While array creation is
		/// pending, an assignment may build nothing. Any other statement arriving in array-create
		/// mode is scanned first so that pending arrays are substituted or emitted; that scan
		/// clears the mode, which lets the Invoke_Stmt check below still build the call.
		/// </summary>
		private void AddStatement(Statement statement)
		{
			CodeStatement	cs = null;
			
			Assignment assignment = statement as Assignment;
			if (assignment != null)
			{
            
				cs = BuildAssignmentStatement(assignment);
                if (cs != null)
                {
                    // Tagged in UserData under GeneratedStatement; the comment and snippet
                    // statements added below carry no such tag.
                    cs.UserData.Add("GeneratedStatement", true);
                }
			}
            else if (_isInArrayCreate)
            {
                ScanAndSubstituteNodes(statement);
            }


            Invoke_Stmt requestStmt = statement as Invoke_Stmt;
			if (requestStmt != null && !_isInArrayCreate)
			{
                cs = BuildInvokeStatement(requestStmt);
                cs.UserData.Add("GeneratedStatement", true);
			}


			if (cs != null)
			{
                if (_builder != null && _builder.Source != null)
                {
                    try
                    {
                        // Tokens found before the statement's source line are emitted ahead of it:
                        // comment tokens become comments without their first nine characters, and
                        // any other token is added verbatim as a snippet.
                        string[] comments = _builder.Source.FindPrecedingTokens(statement._location.Line);
                        if (comments != null)
                        {
                            foreach (string cm in comments)
                            {
                                if (SourceFileListing.IsComment(cm))
                                {
                                    CodeCommentStatement ccs = new CodeCommentStatement(cm.Substring(9));
                                    _method.Statements.Add(ccs);
                                }
                                else
                                {
                                    CodeSnippetStatement css = new CodeSnippetStatement(cm);
                                    _method.Statements.Add(css);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup failure is only logged; the statement itself is still added
                        // below.
                        _builder.Logger.LogWarn("Attempt to FindPrecedingTokens failed with error {0}", ex.Message);
                    }

                }
			    _method.Statements.Add(cs);
            }
		}


        /// <summary>
        /// Returns the CodeDom statement for an assignment, or null when the assignment only feeds
        /// array creation: a size-of target queues a new ArrayInitializer, an indexed store into
        /// the newest pending array adds an initializer, and an ArrayInitializer target stores an
        /// array-creation expression for later substitution.
        /// </summary>
        private CodeStatement BuildAssignmentStatement(Assignment assignment)
        {
            CodeStatement cs;
            if (assignment.Lvalue is SizeTarget)
            {
                if (assignment.Lvalue.Children.Count > 0)
                {
                    VarRef vr = assignment.Lvalue.Children[0] as VarRef;
                    if (vr != null)
                    {
                        // Example: a size assignment of 10 for table T queues ArrayInitializer(T,
                        // 10); if no indexed stores follow, it is later emitted as a creation of
                        // size 10.
                        DataItem sizeData = _builder.DataDictionary[vr.Id];
                        // Only the first size target of a run clears the pending list; later ones
                        // are stacked on it, and TopArrayInitializer sees the newest.
                        if (!this._isInArrayCreate)
                        {
                            InitializeArrayCreate();

                        }
                        ArrayInitializer ai = new ArrayInitializer(sizeData, assignment.Rvalue);
                        PendingArrayStatements.Add(ai);
                    }
                }

                return null;
            }

            // In array-create mode, a store such as T(1) = 5, where T is the newest pending array,
            // becomes an initializer instead of a statement; the subscript is not read, and values
            // are appended in arrival order. Any other assignment ends the mode after pending
            // arrays are substituted into it.
            if (this._isInArrayCreate)
            {
                Indexer ci = assignment.Lvalue as Indexer;
                if (ci != null && ci.Children.Count > 1)
                {
                    VarRef vr = ci.Children[0] as VarRef;
                    if (vr != null && vr.Id == this.TopArrayInitializer.Target._id)
                    {
                        TopArrayInitializer.Initializers.Add(assignment.Rvalue);
                        return null;
                    }
                }
                                
                ScanAndSubstituteNodes(assignment);
         
            }           
            // A literal array target (Local_Const or Set_Array_Data) is not emitted; its creation
            // expression is remembered under the data name, so later references to that name build
            // as the array itself.
            ArrayInitializer ci2 = assignment.Lvalue as ArrayInitializer;
            if (ci2 != null)
            {
                {
                    CodeArrayCreateExpression cad = new CodeArrayCreateExpression();
                    cad.CreateType = new CodeTypeReference(ci2.Target.Type);
                    if (ci2.Initializers.Count > 0)
                    {
                        // Every initializer entry is placed in the array creation, in order.
                        for (int i = 0; i < ci2.Initializers.Count; i++)
                        {
                            Expression init = ci2.Initializers[i] as Expression;
                            cad.Initializers.Add(BuildExpression(init));
                        }

                    }
                    // Removing first lets a later literal for the same name replace the earlier
                    // one, where Add alone would throw on the duplicate key.
                    if (_arraycrt_dict.ContainsKey(ci2.Data.Name))
                    {
                        _arraycrt_dict.Remove(ci2.Data.Name);
                    }
                    _arraycrt_dict.Add(ci2.Data.Name, cad);
                    return null;
                }
            }

            CodeExpression right = BuildExpression(assignment.Rvalue);

 
            

            Expression le = assignment.Lvalue;
            bool declare = false;
            DataItem data = null;
          
            // An untyped VarRef target whose data item is not yet declared turns the assignment
            // into that item's declaration, and Declared is set. Example: the first X = 1 yields a
            // declaration of X initialised to 1, and a later X = 2 yields a plain assignment.
            if (le is VarRef)
            {
                if (string.IsNullOrEmpty(((VarRef)le).TypeName))
                {
                    data = _builder.DataDictionary[((VarRef)le).Id];
                    if (data == null)
                    {
                        // An unknown data Id yields a comment statement in place of code.
                        return new CodeCommentStatement(@"Unable to parse source statement");
                    }
                    else if (!data.Declared)
                    {
                        declare = true;
                        data.Declared = true;
                    }
                }
            }

            if (declare)
            {
                // statement is a Declaration statement
                CodeVariableDeclarationStatement vd = (CodeVariableDeclarationStatement)data;
                vd.InitExpression = right;
                cs = vd;
            }
            else
            {
                CodeAssignStatement ca = new CodeAssignStatement();
                ca.Right = right;
                ca.Left = BuildExpression(assignment.Lvalue);
                cs = ca;
            }
            return cs;
        }

        /// <summary>
        /// Copies the statement's children into a fresh Invoke_Op, stopping at a trailing Returning
        /// node. With RETURNING, the call becomes the source of a synthetic Assignment whose target
        /// is the Returning node's first child, so the first-use declaration rule applies. Without
        /// it, the call becomes an expression statement, or an event attach when it matches the
        /// add_ pattern.
        /// </summary>
        private CodeStatement BuildInvokeStatement(Invoke_Stmt invoke)
        {
            CodeStatement cs;
            // check for Returning
            bool returning = false;
            Invoke_Op invokeop = new Invoke_Op();
            for (int i = 0; i < invoke.Children.Count; i++ )
            {
                // Returning is recognised only as the last child.
                if ((i + 1) == invoke.Children.Count && invoke.Children[i] is Returning)
                {
                    returning   = true;
                    break;
                }

                // AddNode re-parents each child to the new Invoke_Op; its return value is not
                // needed here.
                invokeop.AddNode(invoke.Children[i]);
            }
            if ( returning )
            {
                Assignment a = new Assignment();
                a.AddNode(invoke.Children[invoke.Children.Count - 1].Children[0]);
                a.AddNode(invokeop);
                // Marking the call as source makes Assignment.Rvalue pick it and Lvalue pick the
                // Returning target, which was created in target mode.
                invokeop.AssignmentSource = true;
                cs = BuildAssignmentStatement(a);

            }
            else
            {
                CodeExpressionStatement stmt = new CodeExpressionStatement();
                CodeExpression ce = BuildExpression(invokeop);
                if (ce != null)
                {
                    CodeMethodInvokeExpression cmi = ce as CodeMethodInvokeExpression;
                    // A one-argument call to add_X whose argument is a delegate creation becomes
                    // attaching a handler to event X on the same target; for example,
                    // add_Click(delegate) attaches to Click.
                    if (cmi != null && cmi.Method.MethodName.Length > 3 && cmi.Method.MethodName.Substring(0, 4) == "add_" &&
                        cmi.Method.MethodName.Length > 4 && cmi.Parameters.Count == 1)
                    {
                        CodeDelegateCreateExpression cde = cmi.Parameters[0] as CodeDelegateCreateExpression;
                        if (cde != null)
                        {
                            CodeAttachEventStatement cae = new CodeAttachEventStatement(cmi.Method.TargetObject,
                                cmi.Method.MethodName.Substring(4), cde);
                            return cae;
                        }
                    }
                    stmt.Expression = ce;
                }
                // invoke  as a statement 
                cs = stmt;
            }
            return cs;
        }

        /// <summary>
        /// Gives a type name used for logging: unwraps ByVal or ByRef, then uses a VarRef's
        /// TypeName or its data item's Type (null for an unknown Id), or a literal's CLR type name.
        /// Other node types log a warning and give System.Object; null input throws.
        /// </summary>
        private string ResolveExpressionType(Expression exp)
        {
            if (exp == null)
            {
                throw new ArgumentNullException("exp");
            }
            if (exp is ByVal || exp is ByRef)
            {
                exp = exp.Children[0] as Expression;
                if (exp == null)
                {
                    throw new ArgumentNullException("exp");
                }
            }
            if (exp is VarRef)
            {
                if (!string.IsNullOrEmpty(((VarRef)exp).TypeName))
                {
                    return ((VarRef)exp).TypeName;
                }
                else
                {
                    DataItem dt = _builder.DataDictionary[((VarRef)exp).Id];
                    return dt != null ? dt.Type : null;
                }

            }
            if (exp is Primitive)
            {
                Type t = ((Primitive)exp).Value.GetType();
                return t.FullName;
            }
            _builder.Logger.LogWarn("Unhandled expression in Array Create Initializer. Node type is {0}", exp.GetType().ToString());
            return "System.Object";
        }
        /// <summary>
        /// Builds both operands from the first two children; fewer than two children, or an operand
        /// that builds to null, gives null. The caller sets the operator.
        /// </summary>
        private CodeBinaryOperatorExpression BuildBinaryOperator(Expression exp)
        {
            if (exp != null && exp.Children.Count > 1)
            {
                CodeExpression left = BuildExpression(exp.Children[0] as Expression);
                CodeExpression right = BuildExpression(exp.Children[1] as Expression);
                if(left != null && right != null)
                {
                    CodeBinaryOperatorExpression cb = new CodeBinaryOperatorExpression();
                    cb.Left = left;
                    cb.Right = right;
                    return cb;
                }
            }

            return null;
        }
		#endregion

        #region <<< Array Create Stuff >>>
        /// <summary>
        /// Set by a size-of assignment or a Set_Array_Data tag, and cleared when
        /// ScanAndSubstituteNodes runs; while it is set, Data_Reference, Data_Source and
        /// assignments are handled differently.
        /// </summary>
        bool _isInArrayCreate = false;
		/// <summary>
		/// Queue of ArrayInitializer entries, newest last; created on first use.
		/// </summary>
		private ArrayList				_pendingArrayCreates;

        /// <summary>
        /// Starts a new run of array creation, discarding any entries still queued.
        /// </summary>
        private void InitializeArrayCreate()
        {
            PendingArrayStatements.Clear();
			this._isInArrayCreate = true;
        }

   
		private ArrayList PendingArrayStatements
		{
			get
			{
				if (this._pendingArrayCreates == null)
				{
					this._pendingArrayCreates = new ArrayList();
				}
				return this._pendingArrayCreates;
			}
		}

		/// <summary>
		/// Newest pending entry, or null when none is queued.
		/// </summary>
		private ArrayInitializer TopArrayInitializer
		{
			get
			{
				if (PendingArrayStatements.Count < 1)
				{
					return null;
				}
				return  PendingArrayStatements[PendingArrayStatements.Count - 1] as ArrayInitializer;
			}
		}

        /// <summary>
        /// Replaces references to pending arrays inside node with their ArrayInitializer, emits the
        /// entries that were not consumed as statements of their own, and leaves array-create mode.
        /// These statements land before the scanned statement, because AddStatement appends that
        /// one afterwards.
        /// </summary>
        private void ScanAndSubstituteNodes(Node node)
        {
            ScanAndSubstituteRecursion(node);
            if (PendingArrayStatements.Count > 0)
            {
                BuildPendingStatements();
            }
            _isInArrayCreate = false;
        }

        /// <summary>
        /// Depth-first walk that replaces children in place. A VarRef directly under an Indexer is
        /// kept, so element accesses still address the array variable; any other VarRef matching a
        /// pending target is swapped for its ArrayInitializer. FindInitializer dequeues the match,
        /// so only the first reference to a given array is substituted.
        /// </summary>
        private Node ScanAndSubstituteRecursion(Node node)
        {
            if (node.IsAtomic)
            {
                VarRef v = node as VarRef;
                if (v != null)
                {
                        if (v._parent is Indexer)
                        {
                            return v;
                        }
                    ArrayInitializer m = FindInitializer(v);
                    if (m != null)
                    {
                        return m;
                    }
                    
                }
                return node;
            }
            for (int i = 0; i < node.Children.Count; i++)
            {
                node.Children[i] = ScanAndSubstituteRecursion(node.Children[i]);
            }
            return node;
        }

		/// <summary>
		/// Returns and dequeues the first pending entry whose target id matches; returning straight
		/// after Remove keeps the foreach enumerator from advancing over the modified list.
		/// </summary>
		private ArrayInitializer FindInitializer(VarRef vr)
		{
			foreach(ArrayInitializer m in this.PendingArrayStatements)
			{
				if (m.TargetId == vr.Id)
				{
                    this.PendingArrayStatements.Remove(m);
                    return m;
				}
			}
			return null;
		}

        private void BuildPendingStatements()
        {
            // Emits every initializer still pending, meaning those not consumed by substitution.
            // The pending list is cleared afterwards, so no initializer is emitted twice.
            foreach (ArrayInitializer m in PendingArrayStatements)
            {
                this.AddArrayInitializer(m);
            }
            PendingArrayStatements.Clear();
        }
        #endregion
        #region << Push/Pop expression and Statement >

        /// <summary>
        /// Moves the cursor to the parent of the node just closed; a null cursor is left alone.
        /// </summary>
        private void CloseExpression()
        {
            if (this._node != null)
            {
                this._node = this._node.Pop();
            }
        }

        /// <summary>
        /// Captures the open node as a Statement before popping; a root's parent is null, so the
        /// cursor is cleared for the next statement.
        /// </summary>
        private Statement CloseStatement()
        {
            Statement stmt = this._node as Statement;
            if (this._node != null)
            {
                this._node = this._node.Pop();
            }
            return stmt;
        }
        #endregion

		/// <summary>
		/// Creates the node for an opening tag and attaches it under the cursor. Statement tags
		/// replace the cursor with a new root, expression tags are flagged with the current source
		/// or target mode and added through AddNode, and context tags only flip the mode flags.
		/// </summary>
		public override void OpenTag(Tag tag)
		{	
			Expression	expression = null;
			switch(tag.Name)
			{
				// A new statement root replaces the cursor; its location attribute feeds the
				// comment lookup in AddStatement.
				case CheckerTagName.Assignment:
					this._node = new Assignment();
					this._node._location = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LocationValue));
                    break;
                // All of an invoke's operands count as sources until a Returning tag switches to
                // target mode.
                case CheckerTagName.Invoke:
                    this._node = new Invoke_Stmt();
                    this._node._location = new TextLoc(tag.GetAttributeValue(CheckerAttributeName.LocationValue));
                    this._isinDataSource = true;
                    this._isinDataTarget = false;

                    break;
                case CheckerTagName.Member_Invoke:
                    expression = new Invoke_Op();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                case CheckerTagName.Property_Ref:
                    expression = new PropertyRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((PropertyRef)expression).Name = tag.GetAttributeValue(CheckerAttributeName.Name);
                    break;
                case CheckerTagName.Field_Ref:
                    expression = new FieldRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((FieldRef)expression).Name = tag.GetAttributeValue(CheckerAttributeName.Name);
                    break;

                case CheckerTagName.Delegate_Cr:
                    expression = new Delegate_Create();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                case CheckerTagName.Self_Reference:
                    expression = new VarRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((VarRef)expression).TypeName = "SELF";
                    break;
                case CheckerTagName.Super_Reference:
                    expression = new VarRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((VarRef)expression).TypeName = "SUPER";
                    break;
				// In array-create mode outside a Data_Source, a data reference names the array
				// being filled; it is stored on the current ArrayInitializer instead of becoming a
				// VarRef.
				case CheckerTagName.Data_Reference:
					if (this._isInArrayCreate && !this._isInAddContentData)
					{
                        int vr = tag.GetIntegerAttribute(CheckerAttributeName.Data);
                        ArrayInitializer aconst = this._node as ArrayInitializer;
                       if (aconst != null)
                        {
                            aconst.Data = this._builder.DataDictionary[vr];
                        }
                 
                    }
                    else
                    {
                        expression = new VarRef();
                        expression.AssignmentSource = IsSourceorTarget();
                        ((VarRef)expression).Id = tag.GetIntegerAttribute(CheckerAttributeName.Data);
                    }
                    break;
                case CheckerTagName.Indirect_Ref: 
                    expression = new VarRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((VarRef)expression).Id = tag.GetIntegerAttribute(CheckerAttributeName.Data);
                    break;
				// The literal value comes from the first attribute present: Text as a string, Int
				// as an int, Boolean as a bool (only the exact text true gives true), and
				// otherwise a numeric Name parsed as a double.
				case CheckerTagName.Const_Reference:
					Primitive primitive = new Primitive();
                    primitive.AssignmentSource = IsSourceorTarget();
                    expression = primitive;

					string text = tag.GetAttributeValue(CheckerAttributeName.Text);
					if (text != null)
					{
						primitive.Value = text;
					}
					else if (tag.Contains(CheckerAttributeName.Int))
					{
						primitive.Value = tag.GetIntegerAttribute(CheckerAttributeName.Int);
					}
                    else
                    {
                        string b = tag.GetAttributeValue(CheckerAttributeName.Boolean);
                        if(b != null)
                        {
                            if (b == "true")
                            {
                                primitive.Value = true;
                            }
                            else
                            {
                                primitive.Value = false;
                            }
                            
                        }
                        else 
                        {
                            // A trailing non-digit is dropped before parsing, so 12.5D becomes
                            // 12.5; text that still fails to parse yields the int 0.
                            string name = tag.GetAttributeValue(CheckerAttributeName.Name);
                            if (name != null && name.Length > 0)
                            {
                                try
                                {
                                    if (!Char.IsDigit(name[name.Length - 1]))
                                    {
                                        name = name.Substring(0, name.Length - 1);
                                    }
                                    primitive.Value = double.Parse(name, CultureInfo.InvariantCulture);
                                }
                                catch (Exception)
                                {
                                    primitive.Value = 0;
                                }

                            }
                        }
                    }
					break;

                case CheckerTagName.Cast:
                    expression = new Cast();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((Cast)expression).TypeName = tag.GetAttributeValue(CheckerAttributeName.Suffix);
                    break;

                case CheckerTagName.Type_Of:
                    expression = new TypeOf();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;

                // A local constant starts an ArrayInitializer over a fresh DataItem that carries
                // only the type name from the tag.
                case CheckerTagName.Local_Const:
                    DataItem d = new DataItem();
                    d.Type = GetTypeName(tag);
                    expression = new ArrayInitializer(); 
                    expression.AssignmentSource = IsSourceorTarget();
                    ((ArrayInitializer)expression).Data = d;

                    break;

                case CheckerTagName.Arguments:
                    expression = new ArgumentList();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                
                // Switches to target mode before the flag is read, so the Returning node and
                // everything under it count as assignment targets.
                case CheckerTagName.Returning:
                case CheckerTagName.Ret_Data_Desc:
                    expression = new Returning();
                    _isinDataSource = false;
                    _isinDataTarget = true;
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                
     
                case CheckerTagName.Arg_Value:
                case CheckerTagName.Arg_By_Val:
                    expression = new ByVal();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                
                case CheckerTagName.Array_Parameter:
                    Array_Parameter ap = new Array_Parameter();
                    ap.AssignmentSource = IsSourceorTarget();
                    ap.ArrayType = tag.GetAttributeValue(CheckerAttributeName.Name);
                    expression = ap;
                    break;
                case CheckerTagName.Arg_By_Ref:
                    expression = new ByRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                case CheckerTagName.Indexer:
                    expression = new Indexer();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                // The Tag attribute is stored and later matched against DummyTrueTag and
                // DummyFalseTag.
                case CheckerTagName.Dummy_Object:
                    expression = new UnhandledOpd();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((UnhandledOpd)expression)._tag = tag.GetIntegerAttribute(CheckerAttributeName.Tag);
                    break;
                case CheckerTagName.Tgt_Last_Size_Of:
                    expression = new SizeTarget();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                case CheckerTagName.Enum:
                    expression = new Enum();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((Enum)expression).Name = tag.GetAttributeValue(CheckerAttributeName.Name);
                    break;
                case CheckerTagName.Arg_Bit_Or:
                    expression = new BinaryOr();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                case CheckerTagName.Arg_Bit_And:
                    expression = new BinaryAnd();
                    expression.AssignmentSource = IsSourceorTarget();
                    break;

                // Enters array-create mode; the ArrayInitializer becomes the cursor, and a
                // Data_Reference that follows outside Data_Source sets its Data.
                case CheckerTagName.Set_Array_Data:
                    this._isInArrayCreate = true;
                    expression = new ArrayInitializer(); 
                    expression.AssignmentSource = IsSourceorTarget();
                    break;
                // Inside array-create mode the source content is marked, so data references under
                // it build ordinary VarRefs again.
                case CheckerTagName.Data_Source:
                    if (this._isInArrayCreate)
                    {
                        _isInAddContentData = true;
                    }
                    this._isinDataSource = true;
                    break;
                case CheckerTagName.Data_Target:
                    this._isinDataTarget = true;
                    break;
                case CheckerTagName.Obj_Self_Ref:
                    expression = new VarRef();
                    expression.AssignmentSource = IsSourceorTarget();
                    ((VarRef)expression).TypeName = GetTypeName(tag);
                    break;

                #region Handled Tags
                // Recognised tags that create no node and change no state here.
                case CheckerTagName.Sup_Self_Ref:
                case CheckerTagName.Ind_By_Ref:
                case CheckerTagName.PropertyId:
                case CheckerTagName.Param_Arg_Data:
                case CheckerTagName.Arg_Types:
                case CheckerTagName.Parse_Addr_For_Qm:
                case CheckerTagName.Param_Id:
                case CheckerTagName.Invoke_Stmt_Options:
                case CheckerTagName.Required_List:
                case CheckerTagName.Rqd_Ref_List:
                case CheckerTagName.Rqd_Data_Ref:
                case CheckerTagName.Org_Data_Ref:
                case CheckerTagName.Data_Ref:
                case CheckerTagName.Literal_Ref:
                case CheckerTagName.Declaration:
                case CheckerTagName.Func_Id:
                case CheckerTagName.Mth_Id:
                case CheckerTagName.Field_Id: 
                case CheckerTagName.Method_Id:
                case CheckerTagName.Cast_Suffix:
                case CheckerTagName.Type_Of_Suffix:
                case CheckerTagName.Indexer_Position:
                case CheckerTagName.Ind_By_Val:
                case CheckerTagName.Indirect_Rule:
                case CheckerTagName.Union_Id:
                case CheckerTagName.Conv_Arg_Data:
                #endregion
                    break;

                // Unknown tags trigger an assertion in debug builds and are otherwise ignored.
                default:
					System.Diagnostics.Debug.Assert(false,"Unhandled tag [" + tag.GetAttributeValue(CheckerAttributeName.NameType) +"]");
					break;
			}
			// Attaches the new expression and moves the cursor as AddNode decides; with no open
			// statement, the expression is discarded.
			if (_node != null && expression != null)
			{
				this._node = this._node.AddNode(expression);
			}
		}
        /// <summary>
        /// Type name from the Suffix attribute, else from Text, else null.
        /// </summary>
        private string GetTypeName(Tag tag)
        {
            string type = tag.GetAttributeValue(CheckerAttributeName.Suffix);
            if (type != null)
            {
                return type;
            }
            type = tag.GetAttributeValue(CheckerAttributeName.Text);
            if (type != null)
            {
                return type;
            }
            return null;
        }

        /// <summary>
        /// Mode for new expressions: true inside Data_Source, which wins even when Data_Target is
        /// also set; false otherwise.
        /// </summary>
        internal bool IsSourceorTarget()
        {
            if (_isinDataSource)
            {
                return true;
            }
            if (_isinDataTarget)
            {
                return false;
            }

            return false;
        }

		/// <summary>
		/// Handles a closing tag and returns its name unchanged. Statement closes build and emit
		/// the statement, expression closes pop the cursor, and the Sentence close finishes pending
		/// arrays and passes the tag on to the state the builder pops back to.
		/// </summary>
		public override CheckerTagName CloseTag(CheckerTagName tagName)
		{
			switch(tagName)
			{
				// Arrays still pending when the sentence ends are emitted as statements of their
				// own before control leaves this machine.
				case CheckerTagName.Sentence:
                    // check if this was method decl and analyze the pendingArrayList
                    if (_isInArrayCreate)
                    {
                        BuildPendingStatements();
                    }
					// The popped state receives the same Sentence close, so it processes the close
					// as well.
					BuilderState state = _builder.PopStateMachine();
					state.CloseTag(tagName);

			        break;
                case CheckerTagName.Invoke:
                case CheckerTagName.Assignment:
                    // Mode flags are reset so that the next statement starts with neither source
                    // nor target set.
                    this._isinDataSource = false;
                    this._isinDataTarget = false;

					AddStatement(CloseStatement());
					break;
                case CheckerTagName.Property_Ref:
                case CheckerTagName.Field_Ref:
                case CheckerTagName.Cast:
                case CheckerTagName.Type_Of:
                case CheckerTagName.Arguments:
                case CheckerTagName.Arg_Value:
                case CheckerTagName.Returning:
                case CheckerTagName.Tgt_Last_Size_Of:
                case CheckerTagName.Member_Invoke:
                case CheckerTagName.Enum:
                case CheckerTagName.Arg_Bit_Or:
                case CheckerTagName.Arg_Bit_And:
                case CheckerTagName.Arg_By_Val:
                case CheckerTagName.Delegate_Cr:
                case CheckerTagName.Array_Parameter:
				case CheckerTagName.Indexer:
                case CheckerTagName.Arg_By_Ref:
					CloseExpression();
					break;
                case CheckerTagName.Local_Const:
                    CloseExpression();
					break;
				// Set_Array_Data has no close case of its own; in array-create mode the cursor is
				// moved up here instead.
				case CheckerTagName.Data_Source:
                    if (this._isInArrayCreate)
                    {
                         CloseExpression();
                    }
                    this._isInAddContentData = false;
					this._isinDataSource = false;
					break;
				case CheckerTagName.Data_Target:
                    this._isinDataTarget = false;
					break;
			}
			
			return tagName;
		}

        /// <summary>
        /// Set while a Data_Source is open in array-create mode, so that Data_Reference builds
        /// VarRefs for the array contents.
        /// </summary>
        bool _isInAddContentData;



        /// <summary>
        /// Set by Data_Source and Invoke; cleared by Returning and at statement close.
        /// </summary>
        bool _isinDataSource;

        /// <summary>
        /// Set by Data_Target and Returning; it matters only when the source flag is clear.
        /// </summary>
        bool _isinDataTarget;
    }
}
