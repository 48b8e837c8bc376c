/*
 * Holds rows of values under a shared list of column names and fills text templates from them.
 * Each row is a DataEntity whose value array is read by column position, so the order of Columns
 * decides which cell a name reaches. Bind finds placeholders written in the Qualify form, looks
 * each one up for a single row through Eval, and swaps in the cell text. ITypedList and the
 * descriptor class let ComponentModel data binding show one read-only column per name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IxvaRo.DataManagement
{
    public class AbstractData : List<DataEntity>, ITypedList
    {
        /// <summary>
        /// For "{#AD #}" the greedy name first takes "AD ", fails the lookahead on '#', backs off
        /// to "AD" before the space, so the match is "{#AD" and the field is "AD".
        /// </summary>
        public static readonly string FieldRegEx = @"(?:\{#)([^.*#\}]+)(?![#\}])";
	
        private List<string> columns;
        /// <summary>
        /// Created on first read, so callers can add names without assigning the list.
        /// </summary>
        public List<string> Columns { 
            get 
            {
                if (columns == null)
                {
                    columns = new List<string>();
                }
                return columns;              
            }        
        }
        /// <summary>
        /// Builds a new list on each read, holding the rows' own arrays.
        /// </summary>
        public List<object[]> ItemArray
        {
            get { return this.Select(p => p.value).ToList(); }
        }

        /// <summary>
        /// An unknown column name returns the marker text; row must be a valid index, and its array
        /// must reach the column's position.
        /// </summary>
        public string Eval(int row, string column)
        {
            if (Columns.IndexOf(column) < 0)
            {
                return "!HATA!";
            }

            object value = this[row].value[Columns.IndexOf(column)];
            if(value != null)
            {
                return value.ToString();
            }

            return string.Empty;
        }
        /// <summary>
        /// The new row's index is Count before the insert, so the first row gets 0, and the array
        /// is stored as given.
        /// </summary>
        public void Add(object[] row)
        {
            DataEntity d = new DataEntity(row, this, Count);
            this.Add(d);
        }
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // Describes the columns themselves, so a list with no rows yet still has them.
            return new PropertyDescriptorCollection(Columns.Select((c, i) => (PropertyDescriptor)new AbstractDataItemPropertyDescriptor(i, this)).ToArray());
        }
        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "AsbtractData";
        }
        
        /// <summary>
        /// Names with '.', '*', '#' or '}' are not found, but CR and LF are allowed, so a name
        /// broken across lines still matches.
        /// </summary>
        internal List<string> BindableFields(string expression)
        {
            MatchCollection result = Regex.Matches(expression, FieldRegEx);

            List<string> fields = new List<string>();
            foreach (Match m in result)
            {
                string s = m.ToString().Replace("{#", "").Replace("#}", "");
                fields.Add(s);
            }

            return fields;
        }
        /// <summary>
        /// Alan adini {#ALANADI #} kalibinda doner.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string Qualify(string fieldName)
        {
            return "{#" + fieldName + " #}";
        }
        /// <summary>
        /// Verilen texti rownaki degerlere gore doldurur.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        internal string Bind(int row, string expression)
        {
            return Bind(row, expression, BindableFields(expression));
        }
        /// <summary>
        /// A null expression fails at Trim. StringBuilder.Replace swaps every occurrence, so a
        /// field listed twice costs only an extra lookup, and an unknown name is filled with the
        /// Eval marker.
        /// </summary>
        internal string Bind(int row, string expression, List<string> fields)
        {
            if (string.IsNullOrEmpty(expression.Trim())) return "";
            StringBuilder sb = new StringBuilder(expression);

            foreach (var field in fields)
            {
                // A name broken by a CRLF is looked up with a space in its place, and the
                // placeholder as written, CRLF and all, is replaced.
                string fieldWithOutLf = field.Replace("\r\n", " ");
                string value = Eval(row, fieldWithOutLf);
                sb.Replace(Qualify(field), value);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Columnsa gore bos bir satir hazirlar.
        /// Ve TÜM ALANLARA {#ALANADI #} KALIBINDA STRINGLERI YAZAR.
        /// </summary>
        internal void CreateTemplateData()
        {
            // Each cell holds its own placeholder, so binding an expression against this row puts
            // the placeholders back unchanged.
            List<object> templateItems = new List<object>();
            foreach (string item in this.Columns)
            {
                templateItems.Add(Qualify(item));
            }
            this.Add(templateItems.ToArray());
        }
    }
    public class AbstractDataItemPropertyDescriptor : PropertyDescriptor
    {
        private AbstractData data;
        private int colIndex;

        /// <summary>
        /// The descriptor takes its name from the column at colIndex, which must already exist.
        /// </summary>
        public AbstractDataItemPropertyDescriptor(int colIndex, AbstractData data):
            base(data.Columns[colIndex], new Attribute[0])
        {
            this.data = data;
            this.colIndex = colIndex;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                return typeof(Object);
            }
        }

        public override object GetValue(object component)
        {
            // Reads by position only; the component must be a DataEntity.
            return ((DataEntity)component).value[colIndex];
        }

        public override bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(Object);
            }
        }

        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Writes are dropped, in line with IsReadOnly.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
