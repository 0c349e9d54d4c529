// Part of the stand-in for the Unity engine: serialized fields (their defaults and copies) and messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Serialized fields: instance fields, public (not [NonSerialized]) or [SerializeField], declared on the
	/// class or a base class, of a type Unity can serialize.
	/// </summary>
	internal static class Serialization {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		/// <summary>
		/// Nested serializable classes stop at eight levels in this stub, while Unity's
		/// serialization depth limit is ten.
		/// </summary>
		const int MaxDepth = 8;
		static readonly Dictionary<Type, List<FieldInfo>> _fields = new Dictionary<Type, List<FieldInfo>>();

		static List<FieldInfo> Fields(Type type) {
			List<FieldInfo> list;
			if (_fields.TryGetValue(type, out list)) return list;
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(Declared)) {
					bool marked = f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute), false) : f.IsDefined(typeof(SerializeField), false);
					if (marked && !f.IsInitOnly && Supported(f.FieldType)) list.Add(f);
				}
			}
			return _fields[type] = list;
		}

		static bool Supported(Type t) {
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			// An array or list whose elements are arrays or lists passes this check, although
			// Unity does not serialize such nested collections.
			if (t.IsArray) return t.GetArrayRank() == 1 && Supported(t.GetElementType());
			if (IsList(t)) return Supported(t.GetGenericArguments()[0]);
			// Any struct counts here, while Unity serializes a struct of the game's own only when
			// it is marked [System.Serializable].
			return t.IsValueType || IsPlainClass(t);
		}
		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }
		// A [System.Serializable] class of the game's own.
		static bool IsPlainClass(Type t) {
			return t.IsClass && !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false)
				&& !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
		}
		static object New(Type t) {
			return t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t, true)
				: System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		}

		/// <summary>For a new component: null arrays, lists, strings and serializable classes become empty ones.</summary>
		internal static void FillDefaults(object target, int depth = 0) {
			foreach (FieldInfo f in Fields(target.GetType())) {
				if (f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				object value = null;
				if (t == typeof(string)) value = "";
				else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
				else if (IsList(t)) value = Activator.CreateInstance(t);
				else if (IsPlainClass(t) && depth < MaxDepth) {
					value = New(t);
					FillDefaults(value, depth + 1);
				}
				if (value != null) f.SetValue(target, value);
			}
		}

		/// <summary>Copies the serialized fields, pointing references found in map at their copies.</summary>
		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0) {
			foreach (FieldInfo f in Fields(from.GetType())) f.SetValue(to, Copy(f.GetValue(from), map, depth));
		}

		static object Copy(object value, Dictionary<Object, Object> map, int depth) {
			// A struct is returned whole, so Object references inside it keep pointing at the
			// originals, whereas Unity's Instantiate points them at the copies too.
			if (value == null || value is string || value.GetType().IsValueType) return value;
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) {
				Object copy;
				return map.TryGetValue(o, out copy) ? copy : o;
			}
			Type t = value.GetType();
			if (t.IsArray) {
				var source = (Array)value;
				Array array = Array.CreateInstance(t.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++) array.SetValue(Copy(source.GetValue(i), map, depth), i);
				return array;
			}
			if (IsList(t)) {
				var list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(Copy(item, map, depth));
				return list;
			}
			if (depth >= MaxDepth) return null;
			object made = New(t);
			CopyFields(value, made, map, depth + 1);
			return made;
		}
	}

	/// <summary>Unity messages: the most derived parameterless method of the name, any visibility.</summary>
	internal static class Messages {
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Send(MonoBehaviour target, string name) {
			MethodInfo method;
			var key = (target.GetType(), name);
			if (!_methods.TryGetValue(key, out method)) {
				for (Type t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					method = t.GetMethod(name, Declared, null, Type.EmptyTypes, null);
				}
				_methods[key] = method;
			}
			if (method == null) return;
			object result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator routine) target.StartCoroutine(routine);
		}
	}
}
