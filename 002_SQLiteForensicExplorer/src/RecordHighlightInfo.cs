/*
 * Describes a highlighted span by its byte offsets and by start and end line and column positions,
 * plus a colour code and tag data. A static comparer orders spans by start line and then start
 * column. Equality looks only at the four line and column positions.
 */
using System;
public class RecordHighlightInfo : IEquatable<RecordHighlightInfo>
{
    internal ulong RecordStartOffset;
    internal ulong RecordEndOffset;
    internal int StartLineNo;
    internal int StartColumnNo;
    internal int EndLineNo;
    internal int EndColumnNo;
    internal string ColorCode;
    internal int StartHighlightedTagPos;
    internal int EndHighlightedTagPos;
    internal int StartTagLeng;
    internal string StartTag;
        /// <summary>
        /// Fits the Comparison delegate shape used by List.Sort. For example, spans starting at
        /// (3,10) and (3,4) tie on line, so the columns decide: 10 vs 4 gives 1 and the second span
        /// sorts first. If either argument is null, the exception is swallowed and -1 is returned.
        /// </summary>
        public static Int32 SortObjRecordHighlightInfo(RecordHighlightInfo x, RecordHighlightInfo y)
        {
            Int32 iReturnVal = -1;
            try
            {
                iReturnVal = x.StartLineNo.CompareTo(y.StartLineNo);
                if (iReturnVal == 0)
                {
                    iReturnVal = x.StartColumnNo.CompareTo(y.StartColumnNo);
                }
            }
            catch (Exception)
            {

            }
            return iReturnVal;
        }
        #region IEquatable<RecordHighlightInfo> Members

        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through
        /// IEquatable&lt;RecordHighlightInfo&gt;. Offsets, colour and tags are ignored, so two
        /// spans at the same positions count as equal.
        /// </summary>
        bool IEquatable<RecordHighlightInfo>.Equals(RecordHighlightInfo other)
        {
            if (this.StartLineNo == other.StartLineNo && this.StartColumnNo == other.StartColumnNo && this.EndLineNo == other.EndLineNo && this.EndColumnNo == other.EndColumnNo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    
}
