// Stand-in for the settings part of LotusAPI, the vendor's vision library (not served by any
// registry): named, typed properties, a settings base class that raises PropertyChangedEvent and
// presents its properties to a PropertyGrid by name and type, and a JSON file binding.
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LotusAPI.Settings
{
    public abstract class Property
    {
        public string Name { get; internal set; }
        public abstract Type Type { get; }
        public abstract object Value { get; set; }
        internal Action<Property> Changed;

        internal abstract void Load(JToken token);
        public override string ToString() => Value?.ToString();
    }

    public class Property<T> : Property
    {
        private T _value;

        public Property(T defaultValue)
        {
            _value = defaultValue;
        }
        public override Type Type => typeof(T);
        public override object Value
        {
            get => _value;
            set
            {
                _value = (T)value;
                Changed?.Invoke(this);
            }
        }
        internal override void Load(JToken token) => _value = token.ToObject<T>();
        public static explicit operator T(Property<T> p) => p._value;
    }

    /// <summary>
    /// Base of a settings class whose public members of type Property are its settings, each
    /// named after its member.
    /// </summary>
    public abstract class SettingsBase : ICustomTypeDescriptor
    {
        private List<Property> _props;
        private JsonSerializer _serializer;
        private Action<object, Property> _changed;

        /// <summary>Raised after a property's value is set; the bound file is saved before.</summary>
        public event Action<object, Property> PropertyChangedEvent
        {
            add
            {
                _ = Properties;
                _changed += value;
            }
            remove { _changed -= value; }
        }

        /// <summary>Binds the settings to a file: its values are loaded now, and saved on every change.</summary>
        public JsonSerializer Serializer
        {
            get => _serializer;
            set
            {
                _serializer = value;
                _serializer?.Load(this);
            }
        }

        public List<Property> Properties
        {
            get
            {
                if (_props == null)
                {
                    _props = new List<Property>();
                    foreach (var m in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                    {
                        var p = (m as PropertyInfo)?.GetValue(this) ?? (m as FieldInfo)?.GetValue(this);
                        if (p is Property prop)
                        {
                            prop.Name = m.Name;
                            prop.Changed = OnChanged;
                            _props.Add(prop);
                        }
                    }
                }
                return _props;
            }
        }

        private void OnChanged(Property p)
        {
            _serializer?.Save(this);
            _changed?.Invoke(this, p);
        }

        private static readonly Newtonsoft.Json.JsonSerializer _json = Newtonsoft.Json.JsonSerializer.CreateDefault(new JsonSerializerSettings { Converters = { new StringEnumConverter() } });

        /// <summary>The values by name; enumerations by their names.</summary>
        public Json ToJson() => new Json(new JObject(Properties.Select(p => new JProperty(p.Name, p.Value == null ? null : JToken.FromObject(p.Value, _json)))));

        /// <summary>Takes the values of the properties the document names, without raising events.</summary>
        public void FromJson(Json doc)
        {
            foreach (var p in Properties)
                if (doc.Contains(p.Name))
                    p.Load(doc[p.Name].Token);
        }

        private class Descriptor : PropertyDescriptor
        {
            private readonly Property _p;

            public Descriptor(Property p)
                : base(p.Name, typeof(IList).IsAssignableFrom(p.Type) ? new Attribute[] { new EditorAttribute(typeof(CollectionEditor), typeof(UITypeEditor)) } : null)
            {
                _p = p;
            }
            public override Type ComponentType => typeof(SettingsBase);
            public override bool IsReadOnly => false;
            public override Type PropertyType => _p.Type;
            public override bool CanResetValue(object component) => false;
            // A list is handed out as a copy, so that a collection editor's changes come back
            // through SetValue and raise the change.
            public override object GetValue(object component) => _p.Value is IList ? Activator.CreateInstance(_p.Type, _p.Value) : _p.Value;
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => _p.Value = value;
            public override bool ShouldSerializeValue(object component) => false;
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() => new PropertyDescriptorCollection(Properties.Select(p => new Descriptor(p)).ToArray());
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) => ((ICustomTypeDescriptor)this).GetProperties();
        AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);
        string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => null;
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => TypeDescriptor.GetEvents(this, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;
    }

    /// <summary>Keeps settings in a JSON file: loads them from it and saves them to it.</summary>
    public class JsonSerializer
    {
        public string Path { get; }

        public JsonSerializer(string path)
        {
            Path = path;
        }
        public void Load(SettingsBase settings)
        {
            if (File.Exists(Path))
                settings.FromJson(Json.ReadFromFile(Path));
        }
        public void Save(SettingsBase settings) => Json.WriteToFile(Path, settings.ToJson());
    }
}
