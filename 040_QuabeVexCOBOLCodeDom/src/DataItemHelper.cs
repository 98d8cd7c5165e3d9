/*
 * Walks a COBOL data item depth first, including the descendants of group items. It passes each
 * item's name, attributes, type, initializer, event flag and custom attributes to a
 * GroupItemWalker callback. Before each callback it copies the COBOL_DATA marker between the item
 * and its type reference so both carry it. When a MethodStorageTracker is supplied, non-group
 * items at level 1 are also recorded in it. A false result from any callback stops the walk and is
 * returned to the caller.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Resources;

namespace QuabeVex.COBOL.CodeDom
{
    public class DataItemHelper
    {
        internal bool InternalWalkChildren(int level, CodeObject field, GroupItemWalker wd, MethodStorageTracker MSTracker)
        {
            string field_name = null;
            MemberAttributes field_attr = 0;
            CodeTypeReference ctr_type = null;
            CodeExpression ce_field = null;
            CodeAttributeDeclarationCollection attrs = null;
            bool isEvent = false;

            // Only fields supply attributes, an initializer and custom attributes. Parameters and
            // variables give only a type and a name, and events add the event flag and custom
            // attributes.
            if (field is CodeMemberField)
            {
                ctr_type = ((CodeMemberField)field).Type;
                field_name = ((CodeMemberField)field).Name;
                field_attr = ((CodeMemberField)field).Attributes;
                ce_field = ((CodeMemberField)field).InitExpression;
                attrs = ((CodeMemberField)field).CustomAttributes;
            }
            else if (field is CodeParameterDeclarationExpression)
            {
                ctr_type = ((CodeParameterDeclarationExpression)field).Type;
                field_name = ((CodeParameterDeclarationExpression)field).Name;
            }
            else if (field is CodeVariableDeclarationStatement)
            {
                ctr_type = ((CodeVariableDeclarationStatement)field).Type;
                field_name = ((CodeVariableDeclarationStatement)field).Name;
            }
            else if (field is CodeMemberEvent)
            {
                ctr_type = ((CodeMemberEvent)field).Type;
                field_name = ((CodeMemberEvent)field).Name;
                isEvent = true;
                attrs = ((CodeMemberEvent)field).CustomAttributes;
            }

            // An unrecognized CodeObject type leaves the name null, so it ends here as an
            // InternalError exception.
            if (field == null || field_name == null)
            {
                ResourceManager errmng = new System.Resources.ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(DataItemHelper).Assembly);
                throw new COBOLCodeDomException(errmng.GetString("CODEDOM_INTERNAL_ERROR"),
                    COBOLCodeDomException.ErrorCode.InternalError);
            }

            // If we see userdata on the COBOL_DATA key, copy to the type decl.  Fudge for code that doesnt setup
            // userdate correctly.
            if (field.UserData.Contains(COBOLGenerator.COBOL_DATA))
            {
                // Existing values are never overwritten; the copy only fills in the side that
                // lacks the key.
                if (!ctr_type.UserData.Contains(COBOLGenerator.COBOL_DATA))
                {
                    ctr_type.UserData.Add(COBOLGenerator.COBOL_DATA, field.UserData[COBOLGenerator.COBOL_DATA]);
                }
            }
            else if (ctr_type.UserData.Contains(COBOLGenerator.COBOL_DATA))
            {
                if (!field.UserData.Contains(COBOLGenerator.COBOL_DATA))
                {
                    field.UserData.Add(COBOLGenerator.COBOL_DATA, ctr_type.UserData[COBOLGenerator.COBOL_DATA]);
                }
            }

            ICOBOLGroupItem group = field as ICOBOLGroupItem;

            if (group != null)
            {
                if (group.IsGroup())
                {
                    // A group header is passed to the walker with a null type, and its children
                    // are visited only if the walker returns true for the header.
                    if (wd(level, field_name, field_attr, null, ce_field, isEvent, attrs, MSTracker))
                    {
                        IEnumerator ie = group.GetChildren();
                        ie.Reset();
                        while (ie.MoveNext())
                        {
                            // Children are walked two levels deeper, so the items of a level-1
                            // group arrive at level 3 and their own children at level 5. The first
                            // child that fails stops the remaining siblings.
                            if (!InternalWalkChildren(level + 2, (CodeObject)ie.Current, wd, MSTracker))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    // Only elementary items at level 1 are registered; group headers and nested
                    // children are not.
                    if (MSTracker != null && level == 1)
                    {
                        MSTracker.Add(field_name, ctr_type);
                    }
                    return wd(level, field_name, field_attr, ctr_type, ce_field, isEvent, attrs, MSTracker);
                }
            }

            if (MSTracker != null && level == 1)
            {
                MSTracker.Add(field_name, ctr_type);
            }
            return wd(level, field_name, field_attr, ctr_type, ce_field, isEvent, attrs, MSTracker);
        }
    }
}
