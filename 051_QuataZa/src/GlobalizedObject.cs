using System;
using System.ComponentModel;

namespace QuataZa {
    // Base of the option objects shown in a PropertyGrid: each property's display name and
    // description come from the OpenESQLData resources (keys "<Property>" and "<Property>Description").
    public class GlobalizedObject : ICustomTypeDescriptor {
        private PropertyDescriptorCollection globalizedProps;

        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            if (globalizedProps == null) {
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
                globalizedProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor oProp in baseProps) {
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
                }
            }
            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties() {
            return GetProperties(new Attribute[0]);
        }
    }

    // Wraps a property so that its name and description are looked up in OpenESQLData.
    public class GlobalizedPropertyDescriptor : PropertyDescriptor {
        private PropertyDescriptor basePropertyDescriptor;

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor) {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override bool CanResetValue(object component) { return basePropertyDescriptor.CanResetValue(component); }
        public override Type ComponentType { get { return basePropertyDescriptor.ComponentType; } }
        public override object GetValue(object component) { return basePropertyDescriptor.GetValue(component); }
        public override bool IsReadOnly { get { return basePropertyDescriptor.IsReadOnly; } }
        public override string Name { get { return basePropertyDescriptor.Name; } }
        public override Type PropertyType { get { return basePropertyDescriptor.PropertyType; } }
        public override void ResetValue(object component) { basePropertyDescriptor.ResetValue(component); }
        public override bool ShouldSerializeValue(object component) { return basePropertyDescriptor.ShouldSerializeValue(component); }
        public override void SetValue(object component, object value) { basePropertyDescriptor.SetValue(component, value); }

        public override string DisplayName {
            get { return OpenESQLData.ResourceManager.GetString(basePropertyDescriptor.Name, OpenESQLData.Culture) ?? basePropertyDescriptor.DisplayName; }
        }

        public override string Description {
            get { return OpenESQLData.ResourceManager.GetString(basePropertyDescriptor.Name + "Description", OpenESQLData.Culture) ?? basePropertyDescriptor.Description; }
        }
    }
}
