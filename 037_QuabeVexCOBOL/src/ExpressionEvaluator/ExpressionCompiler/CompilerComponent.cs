/*
 * Handles custom messages from the debugger for COBOL expression evaluation and turns each message
 * code into a parse function run against the EvaluationContext stored on the process. SendHigher
 * decodes the message parameters and passes them to HandleBlockParseFunction. That method takes
 * the global checker lock, sets up the context, calls Checker.HandleBlockParseFunction and packs
 * the outcome into a reply message. A member-count request gets back only the child count. Other
 * requests get the MSIL bytes, an item count and a serialized DkmDictInfo array with one entry per
 * child. Failures are logged and produce a null reply, and the lock is released in a finally
 * block.
 */
extern alias CheckerUtil;
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Debugger;
using QuabeVex.COBOL.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.GARBELIO;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using QuabeVex.COBOL.Compiler.Interop;
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using Microsoft.VisualStudio.Debugger.DefaultPort;
using CCheckerSynchronization = CheckerUtil::QuabeVex.COBOL.CompilerUtil.CCheckerSynchronization;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    public class CompilerComponent : ComponentBase
    {
        /// <summary>
        /// Used as the source component id on every reply message this class creates.
        /// </summary>
        internal static Guid guidCOBOLCompilerComponentId = new Guid("B5DF60C7-DBC2-429F-9445-C18C8245E806");

        static StubLogger g_logger = null;

        /// <summary>
        /// Creates the StubLogger on first access and returns the same instance afterwards.
        /// </summary>
        static StubLogger Logger
        {
            get
            {
                if (g_logger == null)
                {
                    g_logger = new StubLogger();
                }

                return g_logger;
            }
        }

        /// <summary>
        /// This method is called when a custom message is sent from the 
        /// VS Debugger (C# part)
        /// </summary>
        /// <param name="customMessage">parameter passed from C#</param>
        /// <returns></returns>
        public override DkmCustomMessage SendHigher(DkmCustomMessage customMessage)
        {
            try
            {
                // Casting to Messages makes the log show the enum member name, or the number when
                // the code is not a defined member.
                Logger.LogDebug(String.Format("Received message: {0}", (Messages)customMessage.MessageCode));
                switch ((Messages)customMessage.MessageCode)
                {
                case Messages.ParseTopLevelItems:
                case Messages.ParseChildren:
                case Messages.ParseBrothers:
                case Messages.ParseNextChild:
                    // The four block-parse codes share one decoding path: the inner switch picks
                    // the ParseFunction, and Parameter2 carries a serialized block with row count,
                    // sequence index, child start index and dictionary handle.
                    ParseFunction l_parseFunction = ParseFunction.NextChild;
                    switch ((Messages)customMessage.MessageCode)
                    {
                    case Messages.ParseNextChild :
                        l_parseFunction = ParseFunction.NextChild;
                        break;

                    case Messages.ParseChildren :
                        l_parseFunction = ParseFunction.NextChildren;
                        break;

                    case Messages.ParseBrothers :
                        l_parseFunction = ParseFunction.NextBrothers;
                        break;

                    case Messages.ParseTopLevelItems :
                        l_parseFunction = ParseFunction.ExamineMembers;
                        break;

                    default :
                        Logger.LogError("Incorrect message code {0}", customMessage.MessageCode);
                        return null;
                    }

                    // Parameter2 must be a byte array here; a failed cast throws, the outer catch
                    // logs it and the caller receives null.
                    CustomMessageBlock l_cmb = CustomMessageBlock.CreateMessageBlock((byte[])customMessage.Parameter2);
                    // The block's sequenceIndex fills the occursStartIndex parameter of
                    // HandleBlockParseFunction.
                    return HandleBlockParseFunction(customMessage.Process, l_parseFunction, (uint)customMessage.Parameter1, 
                        l_cmb.rowsToReturn, l_cmb.sequenceIndex, l_cmb.childStartIndex, l_cmb.cdi2Handle);

                // For occurs ranges Parameter2 is the row count and Parameter3 the occurs start
                // index; child start index and dictionary handle keep their default of 0.
                case Messages.ParseOccursRange:
                    return HandleBlockParseFunction(customMessage.Process, ParseFunction.ExamineElements, (uint)customMessage.Parameter1,
                        (int)customMessage.Parameter2, (int)customMessage.Parameter3);

                case Messages.ParseMemberCount:
                    return HandleBlockParseFunction(customMessage.Process, ParseFunction.ExamineMembersCount, (uint)customMessage.Parameter1,
                        (int)customMessage.Parameter2, (int)customMessage.Parameter3);

                default:
                    break;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("Exception: " + e.Message);
            }
            // Reached for any unrecognised message code and after any caught exception.
            return null;
        }

        /// <summary>
        /// Messages travelling down are passed to the base component without change.
        /// </summary>
        public override DkmCustomMessage SendLower(DkmCustomMessage customMessage)
        {
            return base.SendLower(customMessage);
        }

        /// <summary>
        /// Runs one parse request under the checker lock and builds the reply; returns null when
        /// the lock is not obtained, no context is attached, or an exception occurs.
        /// </summary>
        private DkmCustomMessage HandleBlockParseFunction(DkmProcess process, ParseFunction parseFunction, uint id, int rowsToReturn, 
            int occursStartIndex = 0, int childStartIndex = 0, int cdi2Handle = 0)
        {
            // When the lock is not granted, nothing is parsed and the method falls through to
            // return null.
            if (CCheckerSynchronization.GetInstance().GetLock(true))
            {
                try
                {
                    // The context must already be attached to the process; if it is missing, only
                    // the finally block runs and null is returned.
                    EvaluationContext l_lastContext = process.GetDataItem<EvaluationContext>();
                    if (l_lastContext != null)
                    {
                        // A handle of 0 keeps the currently active dictionary; any other value
                        // switches the context to that referenced dictionary before parsing.
                        if (cdi2Handle != 0)
                        {
                            l_lastContext.SwitchToReferencedGARBELIO(cdi2Handle);
                        }
                        byte[] l_MSILResult = null;
                        DictInfo l_lookedVariable = null;
                        DkmDictInfo[] l_dictInfos = null;
                        int l_count = 0;
                        // Id, row count and occurs start index are set before the checker call so
                        // the parse reads this request's values.
                        l_lastContext.SetNewContext(id, rowsToReturn, occursStartIndex);
                        // Only NextChildren and ExamineMembers use a child start index; other
                        // functions leave the context's previous value in place.
                        if (parseFunction == ParseFunction.NextChildren || parseFunction == ParseFunction.ExamineMembers)
                        {
                            l_lastContext.ChildStartIndex = childStartIndex;
                        }
                        ParseOperandResult l_PO;
                        string l_strErrorMessage = null;
                        IList<EvaluationItem> l_Ids = null;
                        // l_PO, l_Ids and l_strErrorMessage are filled by the checker; l_iresult
                        // is compared with PPE_OK below.
                        int l_iresult = Checker.HandleBlockParseFunction(parseFunction, l_lastContext, out l_PO, out l_Ids, out l_strErrorMessage);
                        // The count reply is sent whatever l_iresult holds, with l_PO.ChildCount
                        // as its first parameter.
                        if (parseFunction == ParseFunction.ExamineMembersCount)
                        {
                            return DkmCustomMessage.Create(null/*connection*/, process,
                                guidCOBOLCompilerComponentId, 0 /*MessageCode*/, l_PO.ChildCount, null/*param2*/);

                        }
                        else if (l_iresult == (int)(PROCESS_PARSE_ERR.PPE_OK))
                        {
                            // MSIL bytes are fetched only on a successful parse, so failed
                            // requests reply with null MSIL, a count of 0 and no items.
                            l_MSILResult = l_lastContext.GetMSILBytes(); // output for next stage - features
                            // ExamineElements stops after collecting MSIL, so its reply has no
                            // dictionary items and the context's ParseResult is not updated.
                            bool l_let = (parseFunction != ParseFunction.ExamineElements);
                            if (l_let)
                            {
                                bool isTopLevel = (parseFunction == ParseFunction.ExamineMembers);
                                // default target
                                // target variable from l_lastContext is always valid id, but the 
                                // target dictionary might be a referenced GARBELIO, so take that from l_lastContext
                                GARBELIO.CDI2Dict l_dictionary = l_lastContext.ActiveDictionary;
                                // Check if it is a multiple. If it is a ExamineChild (top), we don't want to be here if we know it's multiple
                                if (parseFunction != ParseFunction.NextChild)
                                {
                                    // NextChild skips this block, leaving l_count at 0 and
                                    // l_dictInfos null, so the reply carries only MSIL.
                                    l_count = l_Ids.Count;
                                    l_dictInfos = new DkmDictInfo[l_count];
                                    for (int idxCounter = 0; idxCounter < l_count; idxCounter++)
                                    {
                                        // Set this data and dictionary to each child
                                        uint childID = (uint)l_Ids[idxCounter].Id;
                                        // The context Id is overwritten for each child, so after
                                        // the loop it holds the last child's id.
                                        l_lastContext.Id = childID;
                                        if (!isTopLevel)
                                        {
                                            l_lookedVariable = l_dictionary.GARBELIO.LookupDictById(childID);
                                        }
                                        else
                                        {
                                            // A handle of -1 means the child belongs to the
                                            // current dictionary. Otherwise the lookup,
                                            // l_dictionary and the context all switch to the
                                            // referenced one, and later children with -1 are
                                            // looked up in that switched dictionary.
                                            int l_cdi2Handle = l_Ids[idxCounter].Handle;
                                            if (l_cdi2Handle != -1)
                                            {
                                                QuabeVex.COBOL.Garbelio.Garbelio l_i2 = QuabeVex.COBOL.Garbelio.Garbelio.FromHandle(l_cdi2Handle);
                                                l_lookedVariable = l_i2.LookupDictById(childID);
                                                l_dictionary = new GARBELIO.CDI2Dict(l_i2);
                                                l_lastContext.SwitchToReferencedGARBELIO(l_cdi2Handle);
                                            }
                                            else
                                            {
                                                l_lookedVariable = l_dictionary.GARBELIO.LookupDictById(childID);
                                            }
                                        }
                                        // When no variable is found, the slot stays null.
                                        // l_lookedVariable is looked up for every item on each
                                        // path before this check.
                                        if (l_lookedVariable != null)
                                        {
                                            EvaluationItem l_ei = l_Ids[idxCounter];
                                            // l_PO is replaced for every child found, so the
                                            // ParseResult stored after the loop comes from the
                                            // last found child, or from the checker if none was
                                            // found.
                                            l_PO = new ParseOperandResult(l_ei, l_lookedVariable.Name, 0);
                                            l_dictInfos[idxCounter] = l_lookedVariable.AsDkmDictInfo(l_dictionary, l_lastContext.ShowQualifiedNames);
                                            // The dictionary handle is recorded per item so the
                                            // caller knows which dictionary each child came from.
                                            l_dictInfos[idxCounter].GARBELIO = (uint)l_dictionary.GARBELIO.I2Handle;
                                            l_dictInfos[idxCounter].ParseResult = PORExtensions.AsRemote(l_PO);
                                            // An item is marked as an error only when it is not OK
                                            // and also carries a non-empty message.
                                            if (!l_ei.IsOK && !String.IsNullOrEmpty(l_ei.Message))
                                            {
                                                // Remote error message
                                                l_dictInfos[idxCounter].IsError = true;
                                                l_dictInfos[idxCounter].ErrorMessage = l_ei.Message;
                                            }
                                        }
                                    }
                                }
                                l_lastContext.ParseResult = l_PO;
                            }
                        }

                        // Items are serialized only when the child array was built; on every other
                        // path the third reply parameter is null.
                        byte[] l_totalItems = (l_dictInfos != null ? DkmDictInfo.ToByteArray(l_dictInfos) : null);
                        // Send information back to caller to create the requested object
                        return DkmCustomMessage.Create(null/*connection*/, process,
                            guidCOBOLCompilerComponentId, 0 /*MessageCode*/, l_MSILResult, l_count, l_totalItems);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged as warnings and the method returns null after the lock
                    // is released.
                    Logger.LogWarn("Exception handling block parse function: {0}", ex.Message);
                }
                finally
                {
                    // Runs after every path inside the try, including the early returns, so the
                    // lock taken above is always given back.
                    CCheckerSynchronization.GetInstance().ReleaseLock();
                }
            }
            return null;
        }
    }
}
