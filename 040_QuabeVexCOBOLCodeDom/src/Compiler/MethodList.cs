/*
 * Keeps a class's parsed methods in the order they were added, plus a working check list. Reset
 * copies the methods into the check list; PrecedingMembers then takes methods out of it, and
 * UnwrittenMethods shows what is left. Reset must run before PrecedingMembers, since the check
 * list starts empty.
 */
using System;
using System.Collections;
using System.CodeDom;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public class MethodList
	{
		private ArrayList _methods;
		private ArrayList _checkList;

		internal MethodList()
		{
			_methods = new ArrayList();
			_checkList = new ArrayList();
		}

		public void AddMethod(CodeMemberMethod method)
		{
			_methods.Add(method);
		}
        
		/// <summary>
		/// Appends the other list's methods in their order; a null list throws
		/// ArgumentNullException.
		/// </summary>
		public void MergeMethodList(MethodList methodList)
		{
			if (methodList == null)
			{
				throw new ArgumentNullException("methodList");
			}
			for (int i = 0; i < methodList.Count; i++)
			{
				CodeMemberMethod m;
				if ((m = methodList._methods[i] as CodeMemberMethod) != null)
				{
					AddMethod(m);
				}
			}            
		}

		public void Remove(CodeMemberMethod m)
		{
			_methods.Remove(m);
		}

		private int Count
		{
			get
			{
				return _methods.Count;
			}
		}

		public void Reset()
		{
			_checkList = _methods.Clone() as ArrayList;
		}

		/// <summary>
		/// Returns the methods before the given one in the check list that share its static or
		/// instance kind, nearest first, and removes them and the method itself from the check
		/// list. E.g. with [A inst, B static, C inst, D inst], PrecedingMembers(D) returns [C, A]
		/// and leaves [B].
		/// </summary>
		public CodeMemberMethod[] PrecedingMembers(CodeMemberMethod method)
		{
			CodeMemberMethod[] members = null;
			int start = -1;
			int count = 0;
			MemberAttributes ma = method.Attributes & MemberAttributes.ScopeMask;
			int index = 0;
			for (; index < _checkList.Count; index++)
			{
				if (_checkList[index] as CodeMemberMethod == method)
				{
					break;
				}
				MemberAttributes ma1 = ((CodeMemberMethod)_checkList[index]).Attributes & MemberAttributes.ScopeMask;
				if ((ma == MemberAttributes.Static && ma1 == MemberAttributes.Static) ||
					(ma != MemberAttributes.Static && ma1 != MemberAttributes.Static))
				{
					count++;
					if (start == -1)
					{
						start = index;
					}
				}
			}
			if (start > -1 && index > 0)
			{
				members = new CodeMemberMethod[count];
				int i = 0;
				// Walks back from just before the method, or from the end if it was not found, to
				// the first match, so the array is filled nearest first.
				index--;
				for (; index >= start; index--)
				{
					MemberAttributes ma2 = ((CodeMemberMethod)_checkList[index]).Attributes & MemberAttributes.ScopeMask;
					if ((ma == MemberAttributes.Static && ma2 == MemberAttributes.Static) ||
						(ma != MemberAttributes.Static && ma2 != MemberAttributes.Static))
					{
						members[i] = _checkList[index] as CodeMemberMethod;
						_checkList.Remove(_checkList[index]);
						i++;
					}
				}
			}
			_checkList.Remove(method);
			if (members == null)
			{
				return new CodeMemberMethod[0];
			}
			return members;
		}

		public ArrayList UnwrittenMethods
		{
			get
			{
				return _checkList;
			}
		}
	}
}
