/*
 * Helpers and record types for report composition. ReportResult exposes static methods that take
 * plain object arguments, cast each to ReportWriter, CsvWriter, NodeList, Descriptor, Session,
 * ArrayList or TextWriter, and forward one call, so callers holding untyped values can reach typed
 * members. RecordException, Descriptor and TagAttribute call
 * Bootstrap.ComponentBootstrap.ON8sZRSzaE85A first in their constructors. RecordException takes
 * position details from a Session: when one is present, its Message and serialized data include
 * that session's index and length, and Descriptor and Session hold the values the ReportResult
 * readers return.
 */
using System;
using System.Collections;
using System.IO;
using System.Globalization;


namespace Reporting
{
    internal sealed partial class FragmentComposer
    {
        internal sealed partial class ReportResult
        {
            /// <summary>
            /// Every helper in ReportResult follows the same pattern: cast, then one forwarded
            /// call. An argument of the wrong runtime type throws InvalidCastException at the cast.
            /// A null receiver passes the cast and then throws NullReferenceException at the member
            /// access.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadNodeName(object writer)
            {
                // The writer's Name is returned boxed as object, so the caller must cast it back
                // to use it as its declared type.
                return ((ReportWriter)writer).Name;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadNodeValue(object writer)
            {
                // The result of gVy3m8KZtG is passed through unchanged; this helper adds no
                // conversion or null handling of its own.
                return ((ReportWriter)writer).gVy3m8KZtG();
            }

            /// <summary>
            /// Both key and value are cast to string before the call, so a null key or value
            /// reaches WriteKeyValue as null rather than failing at the cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteLogEntry(object writer, object key, object value)
            {
                ((CsvWriter)writer).WriteKeyValue((string)key, (string)value);
            }

            /// <summary>
            /// The position is forwarded unchecked, so whatever range rule applies is the one
            /// zlK3PYueNv enforces, not this helper.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadNodeAt(object writer, int position)
            {
                return ((ReportWriter)writer).zlK3PYueNv(position);
            }

            /// <summary>
            /// Level is returned as its own type rather than boxed to object, unlike the name,
            /// title and note readers below.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Level ReadDescriptorLevel(object descriptor)
            {
                return ((Descriptor)descriptor).GetLevel();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadDescriptorName(object descriptor)
            {
                return ((Descriptor)descriptor).Name;
            }

            /// <summary>
            /// Reads the title through Descriptor.GetTitle, which casts the stored object field to
            /// string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadDescriptorTitle(object descriptor)
            {
                return ((Descriptor)descriptor).GetTitle();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadDescriptorNote(object descriptor)
            {
                return ((Descriptor)descriptor).GetNote();
            }

            /// <summary>
            /// The three strings go to WriteFieldWithSuffix in the same order they arrive: field,
            /// then value, then suffix.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteLogTriple(object writer, object field, object value, object suffix)
            {
                ((CsvWriter)writer).WriteFieldWithSuffix((string)field, (string)value, (string)suffix);
            }

            /// <summary>
            /// The int from Fip3lZe4g2 is returned as is, with no boxing, so it can be used
            /// directly in arithmetic or comparisons.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadNodeIndex(object writer)
            {
                return ((ReportWriter)writer).Fip3lZe4g2();
            }

            /// <summary>
            /// NodeList.Count is read once per call; a caller looping over it should keep in mind
            /// that sections can be added or removed through AddNodeToList and ApplyListKey.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadListCount(object list)
            {
                return ((NodeList)list).Count;
            }

            /// <summary>
            /// The call is forwarded to CsvWriter.Dispose2, whatever the helper's name suggests.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void FlushLog(object writer)
            {
                ((CsvWriter)writer).Dispose2();
            }

            /// <summary>
            /// Only TextWriter.Close is reached here, and Close releases the writer's underlying
            /// resources. Later writes through the same writer then fail.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseWriter(object writer)
            {
                ((TextWriter)writer).Close();
            }

            /// <summary>
            /// Forwards to Session.SetFlag, which stores the value in the flag field and has no
            /// other effect.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetSessionFlag(object session, bool value)
            {
                ((Session)session).SetFlag(value);
            }

            /// <summary>
            /// Session.GetLevel returns the stored level field directly.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Level ReadSessionLevel(object session)
            {
                return ((Session)session).GetLevel();
            }

            /// <summary>
            /// Returns null when the session has no alias, because Session.GetAlias checks hasAlias
            /// before touching rawAlias.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadSessionAlias(object session)
            {
                return ((Session)session).GetAlias();
            }

            /// <summary>
            /// ArrayList.Add returns the index the item was stored at. For example, adding to a
            /// list that already holds two items returns 2.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddToList(object list, object item)
            {
                return ((ArrayList)list).Add(item);
            }

            /// <summary>
            /// The record must be a string or null, and it is appended through AppendRecord.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetNodeTag(object writer, object record)
            {
                ((ReportWriter)writer).AppendRecord((string)record);
            }

            /// <summary>
            /// Session.Name calls ToString on rawName each time, so rawName must be non-null for
            /// this to succeed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadSessionName(object session)
            {
                return ((Session)session).Name;
            }

            /// <summary>
            /// Lookup by string key goes through wt93J26867; the result is returned as object
            /// without any check for a missing entry.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadListItem(object list, object key)
            {
                return ((NodeList)list).wt93J26867((string)key);
            }

            /// <summary>
            /// Despite the name, this forwards the key to NodeList.RemoveSection.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ApplyListKey(object list, object key)
            {
                ((NodeList)list).RemoveSection((string)key);
            }

            /// <summary>
            /// The writer must be a ReportWriter, and it is handed to NodeList.AddSection as a
            /// section.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddNodeToList(object list, object writer)
            {
                ((NodeList)list).AddSection((ReportWriter)writer);
            }

            /// <summary>
            /// Session.GetText calls ToString on rawText, so rawText must be set before this call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadSessionText(object session)
            {
                return ((Session)session).GetText();
            }

            /// <summary>
            /// The three values are cast to string and passed in order to AddRecord.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteNodeTriple(object writer, object first, object second, object third)
            {
                ((ReportWriter)writer).AddRecord((string)first, (string)second, (string)third);
            }

            /// <summary>
            /// The bool comes from Session.KwQBo29WdI and is passed through unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsSessionReady(object session)
            {
                return ((Session)session).KwQBo29WdI();
            }

            /// <summary>
            /// Calls bP0BNrHUHt on the session and returns nothing, so any outcome shows only in
            /// the session's own state.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetSession(object session)
            {
                ((Session)session).bP0BNrHUHt();
            }

            /// <summary>
            /// The value is forwarded to kBP3dw9irQ, not to SetFlag or SetEnabled.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetSessionMode(object session, bool value)
            {
                ((Session)session).kBP3dw9irQ(value);
            }

            /// <summary>
            /// The argument must be a char[] (or null); any other array or string type throws
            /// InvalidCastException at the cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteSessionChars(object session, object chars)
            {
                ((Session)session).MUMBSX4Ts3((char[])chars);
            }

            /// <summary>
            /// Forwards to Session.SetEnabled, which only stores the value in the enabled field.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetSessionEnabled(object session, bool value)
            {
                ((Session)session).SetEnabled(value);
            }
        }

        [Serializable]
        internal sealed partial class RecordException : SystemException
        {
            /// <summary>
            /// Held as object and cast to Session when read. While it is null, Message falls back
            /// to base.Message, GetIndex and GetLength return 0, and GetObjectData adds no extra
            /// entries.
            /// </summary>
            private object session;

            /// <summary>
            /// Every constructor sets this to an empty string first. Two of them then overwrite it:
            /// with the message, or with resource string 49244.
            /// </summary>
            private object detail;

            /// <summary>
            /// The message is composed on every read rather than stored, so it reflects the
            /// session's index and length at the time it is read.
            /// </summary>
            public override string Message
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (session == null)
                    {
                        return base.Message;
                    }
                    // Resource string 49178 is formatted with the invariant culture and three
                    // arguments in positions 0, 1 and 2: base message, index, length. For example,
                    // index 3 and length 5 fill those slots with the base text, 3 and 5.
                    return (string)FormatMessage(GetInvariantCulture(), GetResourceString(49178), new object[] { base.Message, GetIndex(), GetLength() });
                }
            }

            /// <summary>
            /// Returns 0 when there is no session, so a caller cannot tell a missing session apart
            /// from one whose length is zero.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetLength()
            {
                if (session != null)
                {
                    return GetLengthOf(session);
                }
                return 0;
            }

            /// <summary>
            /// Follows the same rule as GetLength: 0 without a session, otherwise the session's
            /// stored index.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetIndex()
            {
                if (session != null)
                {
                    return GetIndexOf(session);
                }
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RecordException()
            {
                // The bootstrap call comes before any field assignment, then detail is given its
                // empty default before gqwj7PYckhesvSbjDbCn runs with this instance.
                RunPlaceholder();
                detail = "";
                gqwj7PYckhesvSbjDbCn(this);
                // Only the parameterless constructor takes detail from a resource string, and it
                // does so after gqwj7PYckhesvSbjDbCn has run.
                detail = GetResourceString(49244);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RecordException(string message, Exception innerException)
            {
                RunPlaceholder();
                detail = "";
                // In this overload detail keeps its empty default; the message and inner exception
                // are passed to pllP6JYc8KMZVVSiYBRT.
                pllP6JYc8KMZVVSiYBRT(this, message, innerException);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RecordException(string message)
            {
                RunPlaceholder();
                detail = "";
                fd4ZVsYcIcUNquAp4t9k(this, message);
                // detail ends up equal to the message passed in, after fd4ZVsYcIcUNquAp4t9k has
                // run with it.
                detail = message;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected RecordException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                RunPlaceholder();
                detail = "";
                // Deserialization goes through u8MwInYcuy6EIC5EOj7m with the same info and
                // context. detail is still reset to empty first, as in the other constructors.
                u8MwInYcuy6EIC5EOj7m(this, info, context);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                // The base data is written first, so the two extra entries are added on top of the
                // standard exception fields.
                base.GetObjectData(info, context);
                // The index and length entries are written only when a session is present; without
                // one, the serialized form holds just the base data.
                if (session != null)
                {
                    // The entry names come from resource strings 49290 and 49314.
                    // SerializationInfo.AddValue throws if a name is added twice, so these names
                    // must differ from each other and from the base exception's entries.
                    AddValueTo(info, GetResourceString(49290), GetIndexOf(session));
                    AddValueTo(info, GetResourceString(49314), GetLengthOf(session));
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetLengthOf(object session)
            {
                return ((Session)session).GetLength();
            }

            /// <summary>
            /// A constant helper that returns true without reading any state.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// Reads Session.GetIndex; the caller is responsible for checking the session is
            /// non-null first, as GetIndex and GetObjectData do.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetIndexOf(object session)
            {
                return ((Session)session).GetIndex();
            }

            /// <summary>
            /// Exception.Message is virtual, so for a RecordException this returns the
            /// session-aware text built by the override above.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetMessageOf(object exception)
            {
                return ((Exception)exception).Message;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetInvariantCulture()
            {
                // The invariant culture keeps the formatted message the same whatever culture the
                // current thread uses.
                return CultureInfo.InvariantCulture;
            }

            /// <summary>
            /// Numeric ids are resolved through Resources.ResourceStrings.ol99ukmDA, and the result
            /// is returned as object for callers to cast.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int id)
            {
                return Resources.ResourceStrings.ol99ukmDA(id);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FormatMessage(object provider, object format, object args)
            {
                // string.Format throws FormatException if the format string refers to a position
                // beyond the supplied arguments; Message passes three, so positions 0 to 2 are
                // valid.
                return string.Format((IFormatProvider)provider, (string)format, (object[])args);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RunPlaceholder()
            {
                // Every constructor in this file calls this first, before any field is assigned.
                Bootstrap.ComponentBootstrap.ON8sZRSzaE85A();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void GetObjectDataOf(object exception, object info, System.Runtime.Serialization.StreamingContext context)
            {
                ((Exception)exception).GetObjectData((System.Runtime.Serialization.SerializationInfo)info, context);
            }

            /// <summary>
            /// Each value is stored as an int under the given name, so deserializing code must read
            /// it back as an int under the same name.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddValueTo(object info, object name, int value)
            {
                ((System.Runtime.Serialization.SerializationInfo)info).AddValue((string)name, value);
            }
        }

        internal partial class TagAttribute : Attribute
        {
            /// <summary>
            /// The constructor runs the bootstrap call and then x5YDRkYcX3mG00tC2Koq with this
            /// instance; the tag argument is not referenced in the constructor body.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TagAttribute(ulong tag)
            {
                RunPlaceholder();
                x5YDRkYcX3mG00tC2Koq(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RunPlaceholder()
            {
                Bootstrap.ComponentBootstrap.ON8sZRSzaE85A();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        [FragmentComposer.TagAttribute(9223372036854775908UL)]
        internal partial class Descriptor
        {
            /// <summary>
            /// Starts as Level.Error in the constructor and is then overwritten by the level
            /// argument, so the Error default is in place only while we5sGjYcF0pM7HdnXtuT runs.
            /// </summary>
            private Level level;

            /// <summary>
            /// Has no setter, so after construction the name can only change inside this class.
            /// </summary>
            private object name;

            private object title;

            private object note;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Level GetLevel()
            {
                return level;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetLevel(Level value)
            {
                level = value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetTitle()
            {
                return (string)title;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetTitle(string value)
            {
                title = value;
            }

            /// <summary>
            /// Casts the stored object to string on each read; a null name gives null.
            /// </summary>
            public string Name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return (string)name;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetNote()
            {
                return (string)note;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetNote(string value)
            {
                note = value;
            }

            /// <summary>
            /// Fields receive defaults first, then we5sGjYcF0pM7HdnXtuT runs with this instance,
            /// and only after that are the arguments stored. That helper therefore sees the
            /// defaults, not the passed values.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal Descriptor(string name, string title, Level level, string note)
            {
                RunPlaceholder();
                this.level = Level.Error;
                this.name = "";
                this.title = "";
                we5sGjYcF0pM7HdnXtuT(this);
                this.name = name;
                this.title = title;
                this.level = level;
                // note gets no default before the helper call, so it is null until this
                // assignment.
                this.note = note;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RunPlaceholder()
            {
                Bootstrap.ComponentBootstrap.ON8sZRSzaE85A();
            }
        }

        internal partial class Session : IDisposable
        {
            /// <summary>
            /// Returned by GetIndex and read by RecordException for its message and serialized
            /// data.
            /// </summary>
            private int index;

            /// <summary>
            /// Returned by GetLength and used alongside index in RecordException's message and
            /// serialized data.
            /// </summary>
            private int length;

            private Level level;

            private object context;

            private bool flag;

            /// <summary>
            /// Kept as object and turned into a string by ToString on each read of Name.
            /// </summary>
            private object rawName;

            private object rawText;

            private object rawAlias;

            private Span span;

            /// <summary>
            /// Controls GetAlias: while false, rawAlias is never read and GetAlias returns null.
            /// </summary>
            private bool hasAlias;

            private bool pending;

            private bool enabled;

            private bool closed;

            private object cache;

            private object buffer;

            /// <summary>
            /// Each read calls rawName.ToString() again, so there is no caching; a null rawName
            /// throws NullReferenceException.
            /// </summary>
            public string Name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return rawName.ToString();
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetText()
            {
                return rawText.ToString();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Level GetLevel()
            {
                return level;
            }

            /// <summary>
            /// A null return means no alias was recorded, which keeps "no alias" distinct from an
            /// alias that converts to an empty string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string GetAlias()
            {
                if (!hasAlias)
                {
                    return null;
                }
                return rawAlias.ToString();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetIndex()
            {
                return index;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetLength()
            {
                return length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool GetFlag()
            {
                return flag;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetFlag(bool value)
            {
                flag = value;
            }

            /// <summary>
            /// Span is returned as stored; whether callers get an independent copy depends on
            /// whether Span is a struct.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Span GetSpan()
            {
                return span;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool GetEnabled()
            {
                return enabled;
            }

            /// <summary>
            /// Only stores the value; SetFlag and SetEnabled write separate fields and do not
            /// affect each other.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetEnabled(bool value)
            {
                enabled = value;
            }
        }
    }
}
