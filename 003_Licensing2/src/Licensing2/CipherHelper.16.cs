using System;
using System.Collections;
using System.IO;

namespace Licensing2
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class FileWriter
        {
            /// <summary>
            /// Builds the signed license record. Each call creates a new key in Payload, so two
            /// calls never write the same key.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CipherStream BuildEnvelope()
            {
                CipherStream envelope = new CipherStream();
                LicenseRecord record = new LicenseRecord((string)GetString(14388));

                string algorithmHex = "";
                // GetKeyBytes is called on every pass. Each byte is formatted with the same format
                // string and appended in array order.
                for (int index = 0; index < ((byte[])GetKeyBytes(Algorithm)).Length; index++)
                {
                    algorithmHex = (string)ConcatTwo(algorithmHex, ((byte[])GetKeyBytes(Algorithm))[index].ToString((string)GetString(4002)));
                }
                AddField(record, GetString(11212), algorithmHex, "");
                AddField(record, GetString(12386), IsActivated.ToString(), "");
                // The expiry date is written as year, then month, then day, each with its own
                // format. Reordering these three parts changes the stored value.
                AddField(record, GetString(12428), ConcatThree(ExpiryDate.Year.ToString((string)GetString(4010)), ExpiryDate.Month.ToString((string)GetString(4018)), ExpiryDate.Day.ToString((string)GetString(4018))), "");
                AddField(record, GetString(13440), IsLifetime.ToString(), "");
                AddField(record, GetString(12230), IsEnabled.ToString(), "");
                AddField(record, GetString(12268), IsMovable.ToString(), "");
                AddField(record, GetString(12306), CanUpgrade.ToString(), "");
                AddField(record, GetString(12348), IsDroppable.ToString(), "");
                AddField(record, GetString(13490), IsActive.ToString(), "");
                AddField(record, GetString(13544), Kind.ToString(), "");
                AddField(record, GetString(13594), Duration.ToString(), "");
                AddField(record, GetString(13226), IsEmbedded.ToString(), "");

                // This overwrites the Payload member as a side effect. Callers that read Payload
                // afterwards see this key, not an earlier one.
                Payload = new AlgorithmHolder().CreateKey();
                AddField(record, GetString(14424), EncodeBytes(Payload), "");
                AddField(record, GetString(13288), IsSticky.ToString(), "");
                AddField(record, GetString(13360), IsTrial.ToString(), "");
                AddField(record, GetString(12916), RightMargin.ToString(), "");
                AddField(record, GetString(12964), BottomMargin.ToString(), "");

                // Options are serialized into a separate in-memory stream. Their bytes are stored
                // as text in one field, not nested as a record.
                MemoryStream optionsStream = new MemoryStream();
                StreamWriter optionsWriter = new StreamWriter((Stream)optionsStream);
                SerializeTo(Options, optionsWriter);
                Byte[] optionsBytes = (Byte[])StreamToArray(optionsStream);
                string optionsHex = "";
                // Each byte is formatted with the same format string as the algorithm bytes above.
                for (int index = 0; index < optionsBytes.Length; index++)
                {
                    optionsHex = (string)ConcatTwo(optionsHex, optionsBytes[index].ToString((string)GetString(4002)));
                }
                FlushWriter(optionsWriter);
                CloseStream(optionsStream);
                AddField(record, GetString(14472), optionsHex, "");
                AddField(record, GetString(14344), Data, "");

                string cacheText = "";
                IDictionaryEnumerator entries = (IDictionaryEnumerator)GetDictionaryEnumerator(Cache);
                // Each cache entry adds the key, a separator, the value and another separator. An
                // empty cache leaves cacheText empty.
                while (MoveNextEntry(entries))
                {
                    string[] parts = new string[5];
                    parts[0] = cacheText;
                    // Both replacements run in this order on the key. Text produced by the second
                    // replacement is not changed by the first.
                    parts[1] = (string)ReplaceText(ReplaceText(GetEntryKey(entries).ToString(), GetString(11376), GetString(11382)), GetString(4830), GetString(11398));
                    parts[2] = (string)GetString(4830);
                    // The value is escaped the same way as the key, so either side may contain the
                    // separator text.
                    parts[3] = (string)ReplaceText(ReplaceText(GetEntryValue(entries).ToString(), GetString(11376), GetString(11382)), GetString(4830), GetString(11398));
                    parts[4] = (string)GetString(4830);
                    cacheText = (string)ConcatAll(parts);
                }
                // This replacement runs over the whole joined text, separators included, after
                // every entry has been added.
                cacheText = (string)ReplaceText(cacheText, GetString(11414), GetString(11420));
                AddField(record, GetString(11426), cacheText, "");

                // The envelope holds exactly one record.
                AddRecord(GetRecords(envelope), record);
                return envelope;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Byte[] SerializePlain()
            {
                // The two flags are the only difference between the plain, compressed and
                // encrypted forms.
                CipherStream report = BuildReport(false, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(report, writer);
                CipherHelper helper = new CipherHelper();
                return (Byte[])FinishStream(helper, stream, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Byte[] SerializeCompressed()
            {
                CipherStream report = BuildReport(true, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(report, writer);
                CipherHelper helper = new CipherHelper();
                return (Byte[])FinishStream(helper, stream, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Byte[] SerializeEncrypted()
            {
                CipherStream report = BuildReport(false, true);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(report, writer);
                CipherHelper helper = new CipherHelper();
                return (Byte[])FinishStream(helper, stream, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Byte[] SerializeSigned()
            {
                // The signed form uses BuildEnvelope instead of BuildReport, so it carries the
                // freshly created key.
                CipherStream envelope = BuildEnvelope();
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(envelope, writer);
                CipherHelper helper = new CipherHelper();
                return (Byte[])FinishStream(helper, stream, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Byte[] SerializeObject(Object value)
            {
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(value, writer);
                CipherHelper helper = new CipherHelper();
                return (Byte[])FinishStream(helper, stream, true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SaveSigned(String e)
            {
                byte[] numArray = SerializeSigned();
                // The signed bytes are wrapped in a second record together with Buffer before they
                // are written.
                numArray = WrapPayload(numArray);
                // FileMode.Create replaces any existing file at this path.
                FileStream fileStream = new FileStream(e, FileMode.Create, FileAccess.ReadWrite);
                WriteBytes(fileStream, numArray, 0, numArray.Length);
                CloseStream(fileStream);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] WrapPayload(byte[] originBytes)
            {
                CipherStream envelope = new CipherStream();
                // This record holds two encoded byte fields, the wrapped payload and Buffer.
                LicenseRecord record = new LicenseRecord((string)GetString(14512));
                AddField(record, GetString(14560), EncodeBytes(originBytes), "");
                AddField(record, GetString(14590), EncodeBytes(Buffer), "");
                AddRecord(GetRecords(envelope), record);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter((Stream)stream);
                SerializeTo(envelope, writer);
                CipherHelper helper = new CipherHelper();
                // This is the only serializer here that passes false to FinishStream. Every other
                // method passes true.
                return (byte[])FinishStream(helper, stream, false);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SavePlain(String e)
            {
                byte[] numArray = SerializePlain();
                FileStream fileStream = new FileStream(e, FileMode.Create, FileAccess.ReadWrite);
                WriteBytes(fileStream, numArray, 0, numArray.Length);
                CloseStream(fileStream);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public String ResolveRelativePath(String path, string cfPATH)
            {
                string str1;
                try
                {
                    // The same suffix is added to the base and to the candidate before the search.
                    // The check passes when the normalized base appears anywhere in the candidate,
                    // not only at its start.
                    if (IndexOfText(ConcatTwo(TransformText(NormalizeText(ReplaceText(ReplaceText(cfPATH, GetString(14628), ""), GetString(14634), ""))), GetString(14640)), TransformText(ConcatTwo(NormalizeText(path), GetString(14640)))) >= 0)
                    {
                        // The cut is taken at the length of the normalized base. For a base of 8
                        // characters, cfPATH is cut from index 8 onward.
                        object local2 = SubstringFrom(cfPATH, TextLength(NormalizeText(path)));
                        // Leading backslashes are removed so the result is relative.
                        str1 = (string)TrimStartChars(local2, new char[1] { '\\' });
                    }
                    else
                        str1 = cfPATH;
                }
                catch
                {
                    // Any exception returns the input unchanged.
                    str1 = cfPATH;
                }
                return str1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public String ExtractPathSegment(String path, string cfPATH)
            {
                string str1;
                try
                {
                    // A value starting with '<' is returned unchanged. The null and length checks
                    // keep CharAt from running on an empty value.
                    if (cfPATH != null && TextLength(cfPATH) > 0 && CharAt(cfPATH, 0) == '<')
                        str1 = cfPATH;
                    else if (CheckPath(ReplaceText(ReplaceText(cfPATH, GetString(14628), ""), GetString(14634), "")))
                        str1 = cfPATH;
                    else
                        str1 = (string)ConcatObjects(NormalizeText(path), (object)'\\', cfPATH);
                }
                catch
                {
                    // As in ResolveRelativePath, a failure returns cfPATH as given.
                    str1 = cfPATH;
                }
                return str1;
            }
        }
    }
}
