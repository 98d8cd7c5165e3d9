// Stand-in for "dncobol debug-server", the compiler's expression-evaluator server. It answers the
// calls of 037's DebugClient (IExpressionEvaluator and ISymbolHelper of 045) from a dictionary
// file of its own form: the .idy the compiler writes is not available, so the stand-in reads the
// program's data items from a JSON file (see Dictionary below). Queries are compiled into a small
// assembly whose methods <>x.<>mN(byte[] storage) return each item's value from the program's
// storage through the COBOL runtime (Reference, BigDecimal, CompX), as the debugger runs them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.Garbelio.Types;

namespace DncobolStandIn
{
    /// <summary>One data item of the dictionary file.</summary>
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public DictSubType SubType { get; set; }
        public int Offset { get; set; }
        /// <summary>Bytes of one occurrence.</summary>
        public int Size { get; set; }
        public int Digits { get; set; }
        public int Scale { get; set; }
        public bool Signed { get; set; }
        public int Occurs { get; set; }
        public string Picture { get; set; }
    }

    /// <summary>
    /// The dictionary file: {"Source": "prog.cbl", "Lines": 20, "Items": [ ... ]}. Offsets are from
    /// the start of the program's storage; a child's offset includes its parent's.
    /// </summary>
    public class Dictionary
    {
        public string Source { get; set; }
        public int Lines { get; set; }
        public List<Item> Items { get; set; } = new List<Item>();

        internal Item Find(int id) => Items.FirstOrDefault(i => i.Id == id);
        internal Item Find(string name) => Items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        internal List<Item> Children(int parentId) => Items.Where(i => i.ParentId == parentId).ToList();
    }

    public class DebugServer : IExpressionEvaluator, ISymbolHelper
    {
        private readonly Dictionary<int, Dictionary> _idys = new Dictionary<int, Dictionary>();
        private readonly Dictionary<int, string[]> _typeInfos = new Dictionary<int, string[]>();
        private int _nextCookie = 1;

        // ISymbolHelper

        public Task<int> CreateTypeInfoAsync(string[] assemblies, int flags, bool isDebugging)
        {
            int cookie = _nextCookie++;
            _typeInfos[cookie] = assemblies ?? new string[0];
            return Task.FromResult(cookie);
        }

        public Task LoadTypeInfoAssembliesAsync(int typeInfoCookie, string[] assemblies)
        {
            _typeInfos[typeInfoCookie] = assemblies ?? new string[0];
            return Task.CompletedTask;
        }

        public Task DestroyTypeInfoAsync(int typeInfoCookie)
        {
            _typeInfos.Remove(typeInfoCookie);
            return Task.CompletedTask;
        }

        public Task<int> OpenIdyAsync(string idyFile)
        {
            var dictionary = JsonConvert.DeserializeObject<Dictionary>(File.ReadAllText(idyFile));
            int cookie = _nextCookie++;
            _idys[cookie] = dictionary;
            return Task.FromResult(cookie);
        }

        public Task CloseIdyAsync(int idyCookie)
        {
            _idys.Remove(idyCookie);
            return Task.CompletedTask;
        }

        public Task<string> GetFirstCopyFileNameAsync(int idyCookie) => Task.FromResult(Idy(idyCookie).Source);

        public Task<string> DictPictureThisAsync(int idyCookie, int id) => Task.FromResult(Idy(idyCookie).Find(id)?.Picture ?? string.Empty);

        /// <summary>The program has one source file and no copy files: copy file 1 is the source.</summary>
        public Task<CopyFileInfo> GetCopyByIdAsync(int idyCookie, int id)
        {
            return Task.FromResult(id == 1 ? MainSource(Idy(idyCookie)) : null);
        }

        public Task<CopyFileInfo> GetFirstCopyFileAsync(int idyCookie) => Task.FromResult(MainSource(Idy(idyCookie)));

        public Task<DictInfo> LookupDictByIdAsync(int idyCookie, int id) => Task.FromResult(ToDictInfo(Idy(idyCookie).Find(id)));

        public Task<DictInfo> LookupDictBySymbolAsync(int idyCookie, string symbol) => Task.FromResult(ToDictInfo(Idy(idyCookie).Find(symbol)));

        public Task<DocumentPosition> MapSequenceNumberAsync(int idyCookie, int seqNo)
        {
            return Task.FromResult(new DocumentPosition { Document = Idy(idyCookie).Source, Line = seqNo, Column = 1 });
        }

        // IExpressionEvaluator

        /// <summary>An item name, optionally with 1-based subscripts: WS-ENTRY(2).</summary>
        public Task<EvaluationResult> QueryExpressionAsync(EvaluationContext context)
        {
            var idy = Idy(context.IdyCookie);
            var match = Regex.Match(context.Expression ?? string.Empty, @"^\s*([A-Za-z0-9_-]+)\s*(?:\(([^)]*)\))?\s*$");
            Item item = match.Success ? idy.Find(match.Groups[1].Value) : null;
            if (item == null)
            {
                return Task.FromResult(Error(1, "'" + context.Expression + "' is not a data item of this program"));
            }
            int[] subscripts = match.Groups[2].Success
                ? match.Groups[2].Value.Split(',').Select(s => int.Parse(s.Trim())).ToArray()
                : new int[0];
            int offset = Offset(idy, item, subscripts.Select(s => s - 1).ToArray());
            var result = Result(idy, new[] { item });
            result.CompiledExpression = QueryWriter.Write(new[] { Access(item, offset, subscripts.Length == 0) });
            return Task.FromResult(result);
        }

        /// <summary>Children of DictionaryId, from NextChildStartIndex, in the occurrence OccursStartIndex (0-based) of the table they stand in.</summary>
        public Task<EvaluationResult> QueryChildrenAsync(EvaluationContext context)
        {
            var idy = Idy(context.IdyCookie);
            var children = idy.Children(context.DictionaryId).Skip(context.NextChildStartIndex);
            if (context.MaxCount > 0) children = children.Take(context.MaxCount);
            return Task.FromResult(Compile(idy, children.ToList(), context.OccursStartIndex));
        }

        /// <summary>The items after DictionaryId under the same parent.</summary>
        public Task<EvaluationResult> QueryBrothersAsync(EvaluationContext context)
        {
            var idy = Idy(context.IdyCookie);
            var item = idy.Find(context.DictionaryId);
            var brothers = item == null ? new List<Item>() : idy.Children(item.ParentId).SkipWhile(i => i.Id != item.Id).Skip(1);
            if (context.MaxCount > 0) brothers = brothers.Take(context.MaxCount);
            return Task.FromResult(Compile(idy, brothers.ToList(), context.OccursStartIndex));
        }

        /// <summary>MaxCount occurrences of table DictionaryId from OccursStartIndex (0-based).</summary>
        public Task<EvaluationResult> QueryElementsAsync(EvaluationContext context)
        {
            var idy = Idy(context.IdyCookie);
            var table = idy.Find(context.DictionaryId);
            if (table == null || table.Occurs == 0)
            {
                return Task.FromResult(Error(2, "not a table"));
            }
            int count = Math.Min(context.MaxCount, table.Occurs - context.OccursStartIndex);
            var accesses = new List<QueryWriter.Access>();
            for (int i = 0; i < count; i++)
            {
                accesses.Add(Access(table, Offset(idy, table, new[] { context.OccursStartIndex + i }), false));
            }
            var result = Result(idy, new[] { table });
            result.CompiledExpression = QueryWriter.Write(accesses);
            return Task.FromResult(result);
        }

        /// <summary>The program's level-1 items.</summary>
        public Task<EvaluationResult> QueryMembersAsync(EvaluationContext context)
        {
            var idy = Idy(context.IdyCookie);
            var members = idy.Children(0).Skip(context.NextChildStartIndex);
            if (context.MaxCount > 0) members = members.Take(context.MaxCount);
            var result = Compile(idy, members.ToList(), 0);
            result.MemberCount = idy.Children(0).Count;
            return Task.FromResult(result);
        }

        public Task<int> QueryMembersCountAsync(EvaluationContext context) => Task.FromResult(Idy(context.IdyCookie).Children(0).Count);

        public Task<EvaluationResult> QueryLocalsAsync(EvaluationContext context) => QueryMembersAsync(context);

        public Task<EvaluationResult> QueryDereferenceAsync(EvaluationContext context) => QueryExpressionAsync(context);

        /// <summary>The stand-in compiles no assignments (the debuggee's storage is read-only to it).</summary>
        public Task<EvaluationResult> AssignExpressionAsync(EvaluationContext context)
        {
            return Task.FromResult(Error(3, "assignment is not supported by this debug server"));
        }

        // Helpers

        private Dictionary Idy(int cookie)
        {
            if (!_idys.TryGetValue(cookie, out var idy)) throw new ArgumentException("Unknown dictionary handle " + cookie);
            return idy;
        }

        private static CopyFileInfo MainSource(Dictionary idy)
        {
            return new CopyFileInfo { Id = 1, Name = idy.Source, FirstLine = 1, LastLine = idy.Lines, CopyLine = 0, CopyStartLine = 1 };
        }

        private static DictInfo ToDictInfo(Item item)
        {
            if (item == null) return null;
            return new DictInfo
            {
                Id = (uint)item.Id, Name = item.Name, ClassType = DictClassType.data, SubType = item.SubType, Address = (uint)item.Offset,
                Size = (uint)item.Size, Section = DictSectionType.working_storage, Occurs = item.Occurs > 0, OccursMax = (uint)item.Occurs,
                OccursMin = (uint)item.Occurs, ParentId = (uint)item.ParentId, Nines = (byte)item.Digits, Align = (byte)item.Scale,
                Sign = (byte)(item.Signed ? 4 : 0)
            };
        }

        private static EvaluationResult Error(int code, string message)
        {
            var result = new EvaluationResult();
            result.Items.Add(new EvaluationItem { ErrorCode = code, Message = message });
            return result;
        }

        private static EvaluationResult Result(Dictionary idy, IList<Item> items)
        {
            var result = new EvaluationResult { ExpressionTypeFlags = QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator.ExpressionTypeFlags.Modifiable };
            foreach (var item in items)
            {
                var siblings = idy.Children(item.ParentId);
                EvaluationItemFlags flags = 0;
                if (item.ParentId != 0) flags |= EvaluationItemFlags.HasParent;
                if (idy.Children(item.Id).Count > 0) flags |= EvaluationItemFlags.HasChild;
                if (siblings.Last().Id != item.Id) flags |= EvaluationItemFlags.HasBrother;
                if (item.Occurs > 0) flags |= EvaluationItemFlags.HasOccurs;
                result.Items.Add(new EvaluationItem
                {
                    Id = item.Id, Handle = -1, Flags = flags, ChildCount = idy.Children(item.Id).Count,
                    OccursCounts = item.Occurs > 0 ? new[] { item.Occurs } : null
                });
            }
            return result;
        }

        private static EvaluationResult Compile(Dictionary idy, IList<Item> items, int occurrence)
        {
            var result = Result(idy, items);
            result.CompiledExpression = QueryWriter.Write(items.Select(i => Access(i, Offset(idy, i, new[] { occurrence }), true)).ToList());
            return result;
        }

        /// <summary>
        /// The item's offset in storage for the given 0-based occurrences of the tables it stands in,
        /// innermost table last. Missing occurrences count as the first.
        /// </summary>
        private static int Offset(Dictionary idy, Item item, int[] occurrences)
        {
            var tables = new List<Item>();
            for (var i = item; i != null; i = idy.Find(i.ParentId))
            {
                if (i.Occurs > 0) tables.Insert(0, i);
            }
            int offset = item.Offset;
            for (int t = 0; t < tables.Count && t < occurrences.Length; t++)
            {
                offset += occurrences[t] * tables[t].Size;
            }
            return offset;
        }

        /// <summary>A whole table is all its occurrences; one element of it is one.</summary>
        private static QueryWriter.Access Access(Item item, int offset, bool wholeTable)
        {
            int size = wholeTable && item.Occurs > 0 ? item.Size * item.Occurs : item.Size;
            return new QueryWriter.Access { SubType = item.SubType, Offset = offset, Size = size, Digits = item.Digits, Scale = item.Scale, Signed = item.Signed };
        }
    }
}
