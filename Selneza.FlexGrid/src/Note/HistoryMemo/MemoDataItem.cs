/*
 * Record for one memo entry. Identity and content come from the constructor, and writer and file
 * details are filled later through SetWriteInfo and SetFileInfo.
 */
using System;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
    public class MemoDataItem
    {
        public string Category;
        public string Company;
        public string MemoKey;
        public int MemoSeq;
        public string Content;
        public string WriterID;
        public string WriterName;
        public DateTime WriteDate;
        public string FileName;
        public long FileSize;

        public MemoDataItem(string category, string company, string memoKey, int memoSeq, string content)
        {
            this.Category = category;
            this.Company = company;
            this.MemoKey = memoKey;
            this.MemoSeq = memoSeq;
            this.Content = content;
        }

        public void SetWriteInfo(string writerID, string writerName, DateTime time)
        {
            this.WriterID = writerID;
            this.WriterName = writerName;
            this.WriteDate = time;
        }

        public void SetFileInfo(string filename, long filesize)
        {
            this.FileName = filename;
            this.FileSize = filesize;
        }

        public string FileSizeDisplay
        {
            get
            {
                // Sizes below 1024 are shown in bytes; from 1024 up they are integer-divided into
                // kilobytes, which truncates, so 2047 shows as 1 KByte. Both forms use thousands
                // grouping and parentheses.
                if (FileSize < 1024)
                    return string.Format("({0:#,##0} Byte)", FileSize);
                else
                    return string.Format("({0:#,##0} KByte)", FileSize/1024);
            }
        }
    }
}
