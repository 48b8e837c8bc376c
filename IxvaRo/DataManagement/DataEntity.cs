/*
 * Wraps one row's value array and presents it to ComponentModel binding as an object with one
 * read-only property per column of its owning AbstractData. Property descriptors are built from
 * the owner's current Columns on each request, so names added after the row was created still
 * appear. The other type-descriptor members report no attributes, events, editor or default
 * property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxvaRo.DataManagement
{
    public class DataEntity : ICustomTypeDescriptor
    {
        internal object[] value;
        internal AbstractData owner;
        /// <summary>
        /// Set by AbstractData.Add to the owner's Count at the time of insertion.
        /// </summary>
        internal int rowIndex;

        public bool Selected { get; set; }

        internal DataEntity(object[] value, AbstractData owner, int rowIndex)
        {
            this.value = value;
            this.owner = owner;
            this.rowIndex = rowIndex;
            // New rows start selected.
            this.Selected = true;
        }

        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            return AttributeCollection.Empty;
        }

        public string GetClassName()
        {
            return "Measurement.View";
        }

        public string GetComponentName()
        {
            return "";
        }

        public TypeConverter GetConverter()
        {
            return new TypeConverter();
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return EventDescriptorCollection.Empty;
        }

        public EventDescriptorCollection GetEvents()
        {
            return EventDescriptorCollection.Empty;
        }

        /// <summary>
        /// The attribute filter is ignored, so all columns are returned either way.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            // For two columns this yields descriptors for indexes 0 and 1, each reading value[i]
            // of whichever row it is given.
            for (int i = 0; i < owner.Columns.Count; i++)
            {
                PropertyDescriptor ps = new AbstractDataItemPropertyDescriptor(i, this.owner);
                properties.Add(ps);
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Values are read from this row itself.
            return this;
        }

        #endregion
    }
}
