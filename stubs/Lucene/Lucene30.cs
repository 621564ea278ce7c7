// Stand-in for the Lucene.Net 3.0 API the program calls (Lucene.Net.*): directory, analyzer,
// documents and fields, index writer, term/fuzzy/parsed queries and the searcher. A stand-in:
// every call is handed on to Lucene.Net 4.8 (extern alias L48), which does the indexing and search.
extern alias L48;
using System;
using System.IO;
using V = L48::Lucene.Net.Util.LuceneVersion;

namespace Lucene.Net.Util
{
    public enum Version { LUCENE_30 }
}

namespace Lucene.Net.Store
{
    public class FSDirectory : IDisposable
    {
        internal L48::Lucene.Net.Store.FSDirectory Inner;
        public static FSDirectory Open(DirectoryInfo path) { return new FSDirectory { Inner = L48::Lucene.Net.Store.FSDirectory.Open(path) }; }
        public void Dispose() { Inner.Dispose(); }
    }
}

namespace Lucene.Net.Analysis.Standard
{
    public class StandardAnalyzer
    {
        internal readonly L48::Lucene.Net.Analysis.Standard.StandardAnalyzer Inner = new L48::Lucene.Net.Analysis.Standard.StandardAnalyzer(V.LUCENE_48);
        /// <summary>
        /// The version argument is ignored and 4.8 analysis rules always apply, unlike Lucene.Net
        /// 3.0, where the analyzer follows the version it is given.
        /// </summary>
        public StandardAnalyzer(Lucene.Net.Util.Version version) { }
        public void Close() { Inner.Dispose(); }
    }
}

namespace Lucene.Net.Documents
{
    public class Document
    {
        internal readonly L48::Lucene.Net.Documents.Document Inner;
        public Document() : this(new L48::Lucene.Net.Documents.Document()) { }
        internal Document(L48::Lucene.Net.Documents.Document inner) { Inner = inner; }
        public void Add(Field field) { Inner.Add(field.Inner); }
        public string Get(string name) { return Inner.Get(name); }
    }

    public class Field
    {
        public enum Store { YES, NO }
        public enum Index { ANALYZED, NOT_ANALYZED }
        internal readonly L48::Lucene.Net.Documents.Field Inner;

        /// <summary>An analysed field is split into words (4.8 TextField); a field not analysed is one term (StringField).</summary>
        public Field(string name, string value, Store store, Index index)
        {
            var s = store == Store.YES ? L48::Lucene.Net.Documents.Field.Store.YES : L48::Lucene.Net.Documents.Field.Store.NO;
            if (index == Index.ANALYZED) Inner = new L48::Lucene.Net.Documents.TextField(name, value, s);
            else Inner = new L48::Lucene.Net.Documents.StringField(name, value, s);
        }
    }
}

namespace Lucene.Net.Index
{
    public class Term
    {
        internal readonly L48::Lucene.Net.Index.Term Inner;
        public Term(string field, string text) { Inner = new L48::Lucene.Net.Index.Term(field, text); }
    }

    public class IndexWriter : IDisposable
    {
        public sealed class MaxFieldLength { public static readonly MaxFieldLength UNLIMITED = new MaxFieldLength(); }
        readonly L48::Lucene.Net.Index.IndexWriter inner;

        /// <summary>Opens the index in the directory, making a new one when there is none.</summary>
        public IndexWriter(Lucene.Net.Store.FSDirectory directory, Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer, MaxFieldLength mfl)
            : this(directory, analyzer, L48::Lucene.Net.Index.OpenMode.CREATE_OR_APPEND) { }

        /// <summary>With create, any index already in the directory is replaced by an empty one.</summary>
        public IndexWriter(Lucene.Net.Store.FSDirectory directory, Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer, bool create, MaxFieldLength mfl)
            : this(directory, analyzer, create ? L48::Lucene.Net.Index.OpenMode.CREATE : L48::Lucene.Net.Index.OpenMode.CREATE_OR_APPEND) { }

        IndexWriter(Lucene.Net.Store.FSDirectory directory, Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer, L48::Lucene.Net.Index.OpenMode mode)
        {
            inner = new L48::Lucene.Net.Index.IndexWriter(directory.Inner, new L48::Lucene.Net.Index.IndexWriterConfig(V.LUCENE_48, analyzer.Inner) { OpenMode = mode });
        }

        public void AddDocument(Lucene.Net.Documents.Document doc) { inner.AddDocument(doc.Inner); }
        public void DeleteDocuments(Lucene.Net.Search.Query query) { inner.DeleteDocuments(query.Inner); }
        public void DeleteAll() { inner.DeleteAll(); }
        public void Optimize() { inner.ForceMerge(1); }
        /// <summary>Commits and closes; a second call does nothing.</summary>
        public void Dispose() { inner.Dispose(); }
    }
}

namespace Lucene.Net.Search
{
    public abstract class Query { internal L48::Lucene.Net.Search.Query Inner; }

    internal sealed class ParsedQuery : Query { internal ParsedQuery(L48::Lucene.Net.Search.Query q) { Inner = q; } }

    public class TermQuery : Query
    {
        public TermQuery(Lucene.Net.Index.Term term) { Inner = new L48::Lucene.Net.Search.TermQuery(term.Inner); }
    }

    public class FuzzyQuery : Query
    {
        /// <summary>The 3.0 minimum similarity becomes the edit distance 4.8 allows on the term (at most 2).</summary>
        public FuzzyQuery(Lucene.Net.Index.Term term, float minimumSimilarity)
        {
#pragma warning disable CS0618 // 4.8 keeps the 3.0 similarity-to-edits rule only as an obsolete member
            int edits = L48::Lucene.Net.Search.FuzzyQuery.SingleToEdits(minimumSimilarity, term.Inner.Text.Length);
#pragma warning restore CS0618
            Inner = new L48::Lucene.Net.Search.FuzzyQuery(term.Inner, edits);
        }
    }

    /// <summary>The program passes no filter (null) to the searcher.</summary>
    public abstract class Filter { }

    public class Sort
    {
        internal L48::Lucene.Net.Search.Sort Inner;
        public static readonly Sort RELEVANCE = new Sort { Inner = L48::Lucene.Net.Search.Sort.RELEVANCE };
    }

    public class ScoreDoc
    {
        internal ScoreDoc(int doc) { Doc = doc; }
        public int Doc { get; }
    }

    public class TopDocs
    {
        internal TopDocs(L48::Lucene.Net.Search.TopDocs docs) { ScoreDocs = Array.ConvertAll(docs.ScoreDocs, d => new ScoreDoc(d.Doc)); }
        public ScoreDoc[] ScoreDocs { get; }
    }

    public class IndexSearcher : IDisposable
    {
        readonly L48::Lucene.Net.Index.DirectoryReader reader;
        readonly L48::Lucene.Net.Search.IndexSearcher inner;

        /// <summary>Reads the index as last committed; 4.8 readers are always read-only.</summary>
        public IndexSearcher(Lucene.Net.Store.FSDirectory directory, bool readOnly)
        {
            reader = L48::Lucene.Net.Index.DirectoryReader.Open(directory.Inner);
            inner = new L48::Lucene.Net.Search.IndexSearcher(reader);
        }

        public TopDocs Search(Query query, int n) { return new TopDocs(inner.Search(query.Inner, n)); }
        /// <summary>
        /// The filter argument is dropped and null is passed on, so a filter would not narrow the
        /// hits, unlike Lucene.Net 3.0, which applies it.
        /// </summary>
        public TopDocs Search(Query query, Filter filter, int n, Sort sort) { return new TopDocs(inner.Search(query.Inner, null, n, sort.Inner)); }
        public Lucene.Net.Documents.Document Doc(int n) { return new Lucene.Net.Documents.Document(inner.Doc(n)); }
        public void Dispose() { reader.Dispose(); }
    }
}

namespace Lucene.Net.QueryParsers
{
    public class ParseException : Exception
    {
        public ParseException(string message, Exception inner) : base(message, inner) { }
    }

    public class QueryParser
    {
        public enum Operator { OR, AND }
        internal L48::Lucene.Net.QueryParsers.Classic.QueryParser Inner;
        internal QueryParser(L48::Lucene.Net.QueryParsers.Classic.QueryParser inner) { Inner = inner; }

        public QueryParser(Lucene.Net.Util.Version version, string field, Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer)
            : this(new L48::Lucene.Net.QueryParsers.Classic.QueryParser(V.LUCENE_48, field, analyzer.Inner)) { }

        public bool AllowLeadingWildcard { get { return Inner.AllowLeadingWildcard; } set { Inner.AllowLeadingWildcard = value; } }

        public Operator DefaultOperator
        {
            get { return Inner.DefaultOperator == L48::Lucene.Net.QueryParsers.Classic.Operator.AND ? Operator.AND : Operator.OR; }
            set { Inner.DefaultOperator = value == Operator.AND ? L48::Lucene.Net.QueryParsers.Classic.Operator.AND : L48::Lucene.Net.QueryParsers.Classic.Operator.OR; }
        }

        public Lucene.Net.Search.Query Parse(string text)
        {
            try { return new Lucene.Net.Search.ParsedQuery(Inner.Parse(text)); }
            catch (L48::Lucene.Net.QueryParsers.Classic.ParseException e) { throw new ParseException(e.Message, e); }
        }

        public static string Escape(string text) { return L48::Lucene.Net.QueryParsers.Classic.QueryParserBase.Escape(text); }
    }

    public class MultiFieldQueryParser : QueryParser
    {
        public MultiFieldQueryParser(Lucene.Net.Util.Version version, string[] fields, Lucene.Net.Analysis.Standard.StandardAnalyzer analyzer)
            : base(new L48::Lucene.Net.QueryParsers.Classic.MultiFieldQueryParser(V.LUCENE_48, fields, analyzer.Inner)) { }
    }
}
