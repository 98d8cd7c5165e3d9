/*
 * Runs debugger expression requests by turning an EvaluationContext into a call on DebugClient,
 * waiting on the async reply, and mapping the outcome to an int status: 0 for success and 1 for
 * failure. The reply, compiled bytes, member list or error text come back through out parameters.
 * Each call is timed with a Stopwatch that is started before the request and stopped right after
 * the reply. The stop step writes the elapsed time to a logger that all methods share and that is
 * created on first use. HandleBlockParseFunction also writes each reply's compiled image back into
 * the caller's context, so later requests on that context see it.
 */
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.GARBELIO;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using Microsoft.VisualStudio.Debugger.Evaluation;
using System.Collections.Generic;
using System.Diagnostics;
using EvaluationContext = QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler.EvaluationContext;
using ExpressionTypeFlags = QuabeVex.COBOL.Garbelio.Types.ExpressionTypeFlags;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    class Checker
    {
        /// <summary>
        /// Created by the Logger property on first access and then reused by every method here.
        /// </summary>
        static StubLogger g_logger = null;

        internal static int MapSequenceNumberToDocumentLine(CDI2Dict dictionary, int sequenceNumber, out string document)
        {
            document = null;
            return 0;
        }

        /// <summary>
        /// Returns 0 with the compiled expression bytes when a reply exists and its item's
        /// ErrorCode is 0. Otherwise it returns 1 with the reply's message as the error, and that
        /// error stays null when there was no reply at all. The result out parameter is set to the
        /// reply in both cases.
        /// </summary>
        internal static int Query(EvaluationContext evaluationContext, out ISingleEvaluationResult result, out byte[] assemblyBytes, out string error)
        {
            Logger.LogDebug("Checker.QueryExpression Begin");
            result = null;
            error = null;
            assemblyBytes = null;

            var counter = MeasurePerfBegin();
            // Blocks the calling thread until the RPC finishes; a faulted call surfaces as an
            // AggregateException from Result rather than as a status code.
            var expressionResult = DebugClient.QueryAsync(evaluationContext).Result;
            MeasurePerfEnd(counter);

            result = expressionResult;
            if (expressionResult != null && expressionResult.Item.ErrorCode == 0)
            {
                // The reply's own array is handed out here, whereas Assign hands out a copy.
                assemblyBytes = expressionResult.CompiledExpression;
                Logger.LogDebug("Checker.QueryExpression End - Status OK");
                return 0;
            }

            error = expressionResult?.Item.Message;
            Logger.LogDebug("Checker.QueryExpression End - Status Error");
            return 1;
        }

        /// <summary>
        /// Success is judged only by the reply carrying compiled bytes, not by the item's
        /// ErrorCode. A reply without bytes gives 1 plus its message; no reply gives 1 with a null
        /// result and a null error.
        /// </summary>
        internal static int Assign(EvaluationContext evaluationContext, out IEvaluationResult result, out byte[] assemblyBytes, out string error)
        {
            Logger.LogDebug("Checker.Assign Begin");

            result = null;
            error = null;
            assemblyBytes = null;

            var counter = MeasurePerfBegin();
            var assignmentResult = DebugClient.AssignAsync(evaluationContext).Result;
            MeasurePerfEnd(counter);

            if(assignmentResult != null)
            { 
                result = assignmentResult;
                if(assignmentResult.CompiledExpression != null)
                { 
                    // Copies into a fresh array so the caller's bytes are separate from the array
                    // held by the reply object.
                    assemblyBytes = new byte[assignmentResult.CompiledExpression.Length];
                    assignmentResult.CompiledExpression.CopyTo(assemblyBytes, 0);
                    Logger.LogDebug("Checker.Assign End - Status OK");
                    return 0;
                }

                error = assignmentResult?.Item.Message;
            }
            Logger.LogDebug("Checker.Assign End - Status Error");
            return 1;
        }

        /// <summary>
        /// Returns 0 on every path that completes, so a missing reply shows up only as a null
        /// result, which the caller has to check.
        /// </summary>
        internal static int QueryLocals(EvaluationContext evaluationContext, out IManyEvaluationResult result, out string error)
        {
            Logger.LogDebug("Checker.QueryLocals Begin");
            result = null;
            error = null;

            var counter = MeasurePerfBegin();
            result = DebugClient.QueryLocalsAsync(evaluationContext).Result;
            MeasurePerfEnd(counter);

            Logger.LogDebug("Checker.QueryLocals End");
            return 0;
        }

        /// <summary>
        /// Sends one tree-walk request chosen by parseFunction and returns 0 when a reply arrives
        /// or 1 when none does. On a reply, the reply's compiled image is stored in
        /// ParseEvaluationContext.PEImage for every case except ExamineMembersCount. Only
        /// NextBrothers, NextChildren and ExamineMembers fill members, and only ExamineMembersCount
        /// fills parseOperandResult.
        /// </summary>
        internal static int HandleBlockParseFunction(ParseFunction parseFunction,
            EvaluationContext evaluationContext, out ParseOperandResult parseOperandResult, out IList<EvaluationItem> members, out string error)
        {
            parseOperandResult = null;
            error = null;
            members = null;

            var counter = MeasurePerfBegin();
            switch (parseFunction)
            {
              case ParseFunction.NextBrothers:
                    {
                        IManyEvaluationResult result;
                        result = DebugClient.QueryBrothersAsync(evaluationContext).Result;
                        MeasurePerfEnd(counter);
                        if (result != null)
                        {
                            members = result?.Items;
                            evaluationContext.ParseEvaluationContext.PEImage = result.CompiledExpression;
                            return 0;
                        }
                    }
                    return 1;

                case ParseFunction.NextChild:
                    {
                            IEvaluationResult result;
                            result = DebugClient.QueryDereferenceAsync(evaluationContext).Result;
                            MeasurePerfEnd(counter);
                            if (result != null)
                            {
                                evaluationContext.ParseEvaluationContext.PEImage = result.CompiledExpression;
                                return 0;
                            }
                    }
                    return 1;

                case ParseFunction.NextChildren:
                    {
                        IManyEvaluationResult result;
                        result = DebugClient.QueryChildrenAsync(evaluationContext).Result;
                        MeasurePerfEnd(counter);
                        if (result != null)
                        {
                            members = result.Items;
                            evaluationContext.ParseEvaluationContext.PEImage = result.CompiledExpression;
                            return 0;
                        }
                    }
                    return 1;

                case ParseFunction.ExamineElements:
                    {
                        IEvaluationResult result;
                        result = DebugClient.QueryElementsAsync(evaluationContext).Result;
                        MeasurePerfEnd(counter);
                        if (result != null)
                        {
                            evaluationContext.ParseEvaluationContext.PEImage = result.CompiledExpression;
                            return 0;
                        }
                    }
                    return 1;

                case ParseFunction.ExamineMembers:
                    {
                        IManyEvaluationResult result;
                        // Clears the count-only flag, which an earlier ExamineMembersCount call
                        // may have left set on this same context, so that the full member list is
                        // requested.
                        evaluationContext.SetMemberCountFlag(false);
                        result = DebugClient.QueryMembersAsync(evaluationContext).Result;
                        MeasurePerfEnd(counter);
                        if (result != null)
                        {
                            members = result.Items;
                            evaluationContext.ParseEvaluationContext.PEImage = result.CompiledExpression;
                            return 0;
                        }
                    }
                    return 1;

                case ParseFunction.ExamineMembersCount:
                    {
                        IManyEvaluationResult result;
                        // With the flag set the server is asked for the count only; a null reply
                        // returns 1.
                        evaluationContext.SetMemberCountFlag(true);
                        result = DebugClient.QueryMembersAsync(evaluationContext).Result;
                        MeasurePerfEnd(counter);
                        if (result == null)
                        {
                            return 1;
                        }
                        // A blank item carries the expression text with no type flags; only
                        // ChildCount holds the answer, and PEImage is left unchanged in this case.
                        parseOperandResult = new ParseOperandResult(new EvaluationItem(), evaluationContext.ExpressionText,
                            ExpressionTypeFlags.None);
                        parseOperandResult.ChildCount = result.MemberCount;
                    }
                     return 0;

                default:
                    // Unknown functions throw instead of returning a status code.
                    throw new System.InvalidOperationException($"Invalid block parse function {parseFunction}");
            }
        }

        private static StubLogger Logger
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

        private static Stopwatch MeasurePerfBegin()
        {
            var counter = Stopwatch.StartNew();
            return counter;
        }
        /// <summary>
        /// ElapsedMilliseconds gives whole milliseconds, so a 1.9 ms call is logged as 1ms.
        /// </summary>
        private static void MeasurePerfEnd(Stopwatch counter)
        {
            long elapsedTime = counter.ElapsedMilliseconds;
            counter.Stop();
            Logger.LogDebug($"Evaluation function took {elapsedTime}ms");
        }
    }
}
