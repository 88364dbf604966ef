/*
 * Filters and reshapes comparison rows for export. GetFIlteredData selects the rows for one
 * category by means of ProcessAndCheckStringsIsSame, a number-aware value comparison that uses
 * ArraysHaveMatchingElements for trailing tokens. GetCategoriesDataForExport and PrepareDataSet
 * both expand NoFilter into one group per other FilterBy value. The first feeds the PDF and XML
 * exporters; the second builds a DataSet whose tables ConvertToDataTable fills by reflection over
 * OrderAttribute-marked properties.
 */
using FileHandlerService;
using SettingsComparator.Extensions;
using SettingsComparator.Models;
using SettingsComparator.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using static SettingsComparator.Extensions.GenericExtension;

namespace SettingsComparator.Helper
{
    public static class GenericHelper
    {
        public static readonly string ColumnFirstValue = "FirstValue";
        public static readonly string ColumnSecondValue = "SecondValue";
        private const string ColumnIsDifferent = "IsDifferent";
        private const string ColumnIsSelected = "IsSelected";
        /// <summary>
        /// These property names are left out of DataTable columns, and ConvertToDataTable sizes its
        /// row array as the ordered properties minus this list's four entries.
        /// </summary>
        public static List<string> NotRequiredColumns = new() { ColumnIsDifferent, ColumnIsSelected, "IsInvalid1", "IsInvalid2" };

        /// <summary>
        /// Value comparisons ignore case by uppercasing both sides first. Identical and
        /// NonIdentical split every row between them regardless of invalid flags, while Changed,
        /// Added and Removed also require both invalid flags to be false. NoFilter or any other
        /// value returns the list unchanged.
        /// </summary>
        public static IEnumerable<NodeData> GetFIlteredData(this List<NodeData> NodeDataCollection, FilterBy filter)
        {
            if (filter == FilterBy.Identical)
            {
                return NodeDataCollection.Where(x => ProcessAndCheckStringsIsSame(x.FirstValue.ToUpper(), x.SecondValue.ToUpper()) == true);
            }
            else if (filter == FilterBy.NonIdentical)
            {
                return NodeDataCollection.Where(x => ProcessAndCheckStringsIsSame(x.FirstValue.ToUpper(), x.SecondValue.ToUpper()) == false);
            }
            else if (filter == FilterBy.Changed)
            {
                // Changed excludes rows where either uppercased value equals the not-applicable
                // resource text; Added and Removed below instead look for the literal "NA" on one
                // side.
                return NodeDataCollection.Where(x => ProcessAndCheckStringsIsSame(x.FirstValue.ToUpper(), x.SecondValue.ToUpper()) == false &&
                                                     x.FirstValue.ToUpper() != Resources.SettingsComparator_NotApplicable &&
                                                     x.SecondValue.ToUpper() != Resources.SettingsComparator_NotApplicable &&
                                                     !x.IsInvalid1 && !x.IsInvalid2);
            }
            else if (filter == FilterBy.Added)
            {
                return NodeDataCollection.Where(x => ProcessAndCheckStringsIsSame(x.FirstValue.ToUpper(), x.SecondValue.ToUpper()) == false &&
                                                     x.FirstValue.ToUpper() == "NA" &&
                                                     !x.IsInvalid1 && !x.IsInvalid2);
            }
            else if (filter == FilterBy.Removed)
            {
                return NodeDataCollection.Where(x => ProcessAndCheckStringsIsSame(x.FirstValue.ToUpper(), x.SecondValue.ToUpper()) == false &&
                                                     x.SecondValue.ToUpper() == "NA" &&
                                                     !x.IsInvalid1 && !x.IsInvalid2);
            }
            else if (filter == FilterBy.Invalid)
            {
                return NodeDataCollection.Where(x => x.IsInvalid1 || x.IsInvalid2);
            }

            return NodeDataCollection;
        }

        /// <summary>
        /// If input1's first space-separated token parses as a double, both leading numbers are
        /// reformatted without trailing zeros, and the remaining tokens must match exactly: "1.50
        /// MM" and "1.5 MM" both give "1.5" plus ["MM"], so the result is true. If input2's first
        /// token is not numeric, the result is false. Without a numeric first token in input1,
        /// including when it is empty or all spaces, the strings are compared exactly. Parsing uses
        /// the current culture.
        /// </summary>
        public static bool ProcessAndCheckStringsIsSame(string input1, string input2)
        {
            var firstSplitValue = input1.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (firstSplitValue.Length > 0 && double.TryParse(firstSplitValue[0], out double number1))
            {
                var firstParsedValue = number1.ToString("0.############################");

                var secondSplitValue = input2.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (secondSplitValue.Length > 0 && double.TryParse(secondSplitValue[0], out double number2))
                {
                    var secondParsedValue = number2.ToString("0.############################");

                    if (firstParsedValue == secondParsedValue && ArraysHaveMatchingElements(firstSplitValue, secondSplitValue, true))
                    {
                        return true;
                    }
                }
            }
            else
            {
                return input1 == input2;
            }

            return false;
        }

        /// <summary>
        /// Both lengths shift by the same skip, so this is a plain length check followed by an
        /// element-wise comparison from the skip index; ["1","MM"] and ["2","MM"] match when
        /// skipFirstElement is true.
        /// </summary>
        public static bool ArraysHaveMatchingElements(string[] arr1, string[] arr2, bool skipFirstElement = false)
        {
            var skipElement = skipFirstElement ? 1 : 0;

            if ((arr1.Length - skipElement) != (arr2.Length - skipElement))
            {
                return false;
            }

            for (int i = skipElement; i < arr1.Length; i++)
            {
                if (arr1[i] != arr2[i])
                {
                    return false;
                }
            }

            return true;
        }

       /// <summary>
       /// NoFilter yields one category per other FilterBy value, in enum declaration order, named
       /// after that value and left out when empty; a row can sit in several categories, such as
       /// NonIdentical and Changed. Any other filter yields one category with the list as given,
       /// without applying filterBy to it. Null or empty input returns null.
       /// </summary>
       public static List<ExportCategory>? GetCategoriesDataForExport(List<NodeData> models, FilterBy filterBy)
        {
            if(models is null || models?.Count == 0)
            {
                return null;
            }

            List<ExportCategory> exportCategories = new List<ExportCategory>();

            if (filterBy == FilterBy.NoFilter)
            {
                foreach (FilterBy filter in Enum.GetValues(typeof(FilterBy)))
                {
                    if (filter != FilterBy.NoFilter)
                    {
                        var filteredData = GetFIlteredData(models, filter).ToList();
                        if (filteredData.Count > 0)
                        {
                            exportCategories.Add(new ExportCategory { Name = filter.ToString(), NodeData = filteredData });
                        }
                    }
                }
            }
            else
            {
                exportCategories.Add(new ExportCategory { Name = filterBy.ToString(), NodeData = models });
            }

            return exportCategories;
        }

        /// <summary>
        /// Groups rows the same way as GetCategoriesDataForExport, but each group becomes a
        /// DataTable named after its filter, and non-empty headers rename the value columns.
        /// </summary>
        public static DataSet PrepareDataSet(this IEnumerable<NodeData> models, FilterBy filterBy, string header1 = "", string header2 = "")
        {
            DataSet dataSet = new();

            if (filterBy == FilterBy.NoFilter)
            {
                foreach (FilterBy filter in Enum.GetValues(typeof(FilterBy)))
                {
                    if (filter != FilterBy.NoFilter)
                    {
                        var filteredData = GetFIlteredData(models.ToList(), filter).ToList();
                        if (filteredData.Count > 0)
                        {
                            dataSet.Tables.Add(ConvertToDataTable(filteredData, filter.ToString(), header1, header2));
                        }
                    }
                }
            }
            else
            {
                dataSet.Tables.Add(ConvertToDataTable(models.ToList(), filterBy.ToString(), header1, header2));
            }

            return dataSet;
        }

        public static DataTable ConvertToDataTable<T>(List<T> models, string name, string header1 = "", string header2 = "")
        {
            DataTable dt = new(name);

            // This query is lazy, so each ToArray call below reruns the reflection and the sort.
            // Only OrderAttribute-marked properties take part, sorted by Order, which defaults to
            // the attribute's source line and so follows declaration order.
            IOrderedEnumerable<PropertyInfo> orderedProperties = typeof(T).GetProperties()
            .Where(property => Attribute.IsDefined(property, typeof(OrderAttribute)))
            .OrderBy(property => ((OrderAttribute)property.GetCustomAttributes(typeof(OrderAttribute), false).Single()).Order);

            foreach (PropertyInfo prop in orderedProperties)
            {
                if (!NotRequiredColumns.Contains(prop.Name))
                {
                    // A non-empty header replaces the FirstValue or SecondValue column name. If a
                    // header matches another column name, DataColumnCollection.Add throws
                    // DuplicateNameException, and the exception propagates to the caller.
                    if (header1 != "" && prop.Name == ColumnFirstValue)
                    {
                        dt.Columns.Add(header1);
                    }
                    else if (header2 != "" && prop.Name == ColumnSecondValue)
                    {
                        dt.Columns.Add(header2);
                    }
                    else
                    {
                        dt.Columns.Add(prop.Name);
                    }
                }
            }

            foreach (T item in models)
            {
                // The array length is the column count, which assumes all four NotRequiredColumns
                // names are among the ordered properties. Each value is stored at its property's
                // index in the ordered sequence, and Rows.Add maps array positions to columns in
                // order.
                var values = new object[orderedProperties.ToArray().Length - 4];

                for (int i = 0; i < orderedProperties.ToArray().Length; i++)
                {
                    if (!NotRequiredColumns.Contains(orderedProperties.ToArray()[i].Name))
                    {
                        values[i] = orderedProperties.ToArray()[i].GetValue(item, null);
                    }
                }

                dt.Rows.Add(values);
            }

            return dt;
        }
    }
}
