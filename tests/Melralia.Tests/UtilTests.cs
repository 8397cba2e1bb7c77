/*
 * Unit tests for the Melralia.Common.Util helpers. They pin the string each DateType gives for one
 * fixed moment and how ArrayListExt handles ranges and indexes past its end. They also check that
 * SelnezaDataObject gives back tables, data sets, ResultData and ResultData arrays with rows,
 * column types and out-parameter slots intact. SampleTable and AssertSameRows serve the round-trip
 * tests, which wrap a value and read it back through GetData.
 */
using System;
using System.Data;
using Melralia.Common.Util;
using Xunit;

namespace Melralia.Tests
{
    public class UtilTests
    {
        [Theory]
        [InlineData(DateType.LongDateString, "19880102030405")]
        [InlineData(DateType.ShortDateString, "19880102")]
        [InlineData(DateType.YearMonth, "198801")]
        [InlineData(DateType.Year, "1988")]
        [InlineData(DateType.Month, "01")]
        [InlineData(DateType.Day, "02")]
        [InlineData(DateType.Hour, "03")]
        [InlineData(DateType.Minute, "04")]
        [InlineData(DateType.Second, "05")]
        public void TimeConvertor_FormatsEachDateType(DateType type, string expected)
        {
            // Each field of the fixed moment is a distinct number, so the expected string shows
            // which fields a type takes and in what order; month 1 and day 2 come out zero-padded
            // as 01 and 02.
            Assert.Equal(expected, TimeConvertor.GetDateTimeString(new DateTime(1988, 1, 2, 3, 4, 5), type));
        }

        [Theory]
        [InlineData(DateType.Millisecond)]
        [InlineData(DateType.TimeStamp)]
        public void TimeConvertor_OtherTypesGiveTheLongTimeString(DateType type)
        {
            // Types without their own branch fall back to the long time string, not "".
            DateTime time = new DateTime(1988, 1, 2, 3, 4, 5);
            Assert.Equal(time.ToLongTimeString(), TimeConvertor.GetDateTimeString(time, type));
        }

        [Fact]
        public void ArrayListExt_InsertAndRemoveRangesPastTheEnd()
        {
            ArrayListExt list = new ArrayListExt(new[] { "a", "b", "c", "d", "e" });
            // Two nulls go in at index 1, pushing b through e right by two.
            list.InsertRange(1, 2);
            Assert.Equal(new object[] { "a", null, null, "b", "c", "d", "e" }, list.ToArray());
            // Inserting at 9 when only 7 items exist is expected to change nothing rather than
            // throw.
            list.InsertRange(9, 2);
            Assert.Equal(7, list.Count);
            // A range running past the end is expected to remove only what exists, from index 5
            // on, leaving five items.
            list.RemoveRange(5, 10);
            Assert.Equal(new object[] { "a", null, null, "b", "c" }, list.ToArray());
            // Setting index 7 on a list of five is expected to grow it to eight; reading far past
            // the end gives null instead of throwing.
            list[7] = "z";
            Assert.Equal(8, list.Count);
            Assert.Null(list[20]);
        }

        private static DataTable SampleTable()
        {
            DataTable dt = new DataTable("T");
            dt.Columns.Add("CD", typeof(string));
            dt.Columns.Add("QT", typeof(decimal));
            dt.Rows.Add("A1", 1.5m);
            dt.Rows.Add("B2", 20m);
            return dt;
        }

        private static void AssertSameRows(DataTable expected, DataTable actual)
        {
            Assert.Equal(expected.Rows.Count, actual.Rows.Count);
            for (int r = 0; r < expected.Rows.Count; r++)
                Assert.Equal(expected.Rows[r].ItemArray, actual.Rows[r].ItemArray);
            // Comparing values alone would not catch a column coming back with another type, so
            // QT's decimal type is checked too.
            Assert.Equal(typeof(decimal), actual.Columns["QT"].DataType);
        }

        [Fact]
        public void SelnezaDataObject_CarriesTableSetAndResultData()
        {
            DataTable table = SampleTable();
            AssertSameRows(table, (DataTable)new SelnezaDataObject(table).GetData());

            DataSet set = new DataSet();
            set.Tables.Add(SampleTable());
            DataTable second = SampleTable();
            second.TableName = "U";
            set.Tables.Add(second);
            // The two tables are named T and U, so the second is looked up by name after the round
            // trip.
            DataSet setBack = (DataSet)new SelnezaDataObject(set).GetData();
            Assert.Equal(2, setBack.Tables.Count);
            AssertSameRows(second, setBack.Tables["U"]);

            ResultData result = new ResultData { Result = true, DataValue = SampleTable() };
            // The cell is written before its column is added; the round trip must still yield one
            // column holding NO_1.
            result.OutParamsInsert[0, 0] = "NO_1";
            result.OutParamsInsert.ColumnsAdd("NO_DOCU");
            ResultData back = (ResultData)new SelnezaDataObject(result).GetData();
            Assert.True(back.Result);
            AssertSameRows(table, (DataTable)back.DataValue);
            // OutParamsSelect was never filled, so it is expected back empty.
            Assert.Equal(0, back.OutParamsSelect.RowCount);
            Assert.Equal(1, back.OutParamsInsert.ColCount);
            Assert.Equal("NO_1", back.OutParamsInsert[0, 0]);

            // A default ResultData in the array must come back unsuccessful and with no data.
            ResultData[] array = (ResultData[])new SelnezaDataObject(new[] { result, new ResultData() }).GetData();
            Assert.Equal(2, array.Length);
            Assert.False(array[1].Result);
            Assert.Null(array[1].DataValue);
        }

        [Fact]
        public void SelnezaDataObject_NullOutParamSlotKeepsTheLaterSlotsInPlace()
        {
            // The slots are read back by position, so a null Select must not move Insert into its place.
            ResultData result = new ResultData { Result = true, OutParamsSelect = null };
            result.OutParamsInsert[0, 0] = "NO_1";
            result.OutParamsInsert.ColumnsAdd("NO_DOCU");
            ResultData back = (ResultData)new SelnezaDataObject(result).GetData();
            // The null Select slot is expected back as an empty one with no rows.
            Assert.Equal(0, back.OutParamsSelect.RowCount);
            Assert.Equal("NO_1", back.OutParamsInsert[0, 0]);
        }
    }
}
