// Stand-in for a Unity scene file (engine scenes are not written): fills a script's serialized
// fields the way a scene would, with blank objects.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	static class PlaceholderScene
	{
		const int array_length = 12;

		/// <summary>
		/// Every public or [SerializeField] field: GameObject -> a blank object named after the
		/// field (st01_stick -> St01_Stick), a Component -> a blank object holding it, arrays ->
		/// 12 entries (name_01 ...), [Serializable] types filled the same way, List -> empty,
		/// UnityEvent -> empty, strings -> "" (as Unity keeps them). Numbers and other values stay
		/// as they are.
		/// </summary>
		internal static void Fill(object target)
		{
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (FieldInfo field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					if (field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField)))) {
						continue;
					}
					object value = Make(field.FieldType, field.Name);
					if (value != null) {
						field.SetValue(target, value);
					}
				}
			}
		}

		static object Make(Type type, string field)
		{
			if (type == typeof(GameObject)) {
				return Engine.Blank(Title(field));
			}
			if (typeof(Component).IsAssignableFrom(type)) {
				return Engine.Blank(Title(field)).GetComponent(type);
			}
			if (type.IsArray) {
				Array array = Array.CreateInstance(type.GetElementType(), array_length);
				for (int i = 0; i < array_length; i++) {
					object value = Make(type.GetElementType(), field + "_" + (i + 1).ToString("00"));
					if (value != null) {
						array.SetValue(value, i);
					}
				}
				return array;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				return Activator.CreateInstance(type);
			}
			if (type == typeof(string)) {
				return string.Empty;
			}
			if (type == typeof(UnityEvent)) {
				return new UnityEvent();
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !type.IsPrimitive && !type.IsEnum && type.Assembly != typeof(object).Assembly) {
				object value = Activator.CreateInstance(type);
				Fill(value);
				return value;
			}
			return null;
		}

		static string Title(string field)
		{
			string[] parts = field.Split('_');
			for (int i = 0; i < parts.Length; i++) {
				if (parts[i].Length > 0) {
					parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
				}
			}
			return string.Join("_", parts);
		}
	}
}
