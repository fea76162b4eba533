// Plays a scene file's part for the host: makes an object with a component and fills its empty
// public component, GameObject, Material and AudioClip fields with new objects named after the
// field, as the editor would have set them.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public static T Make<T>(string name) where T : Component
	{
		return (T)Make(typeof(T), name);
	}

	static Component Make(Type type, string name)
	{
		Component made = new GameObject(name).AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(made) != null)
				continue;
			if (typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(made, Make(field.FieldType, field.Name));
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(made, new GameObject(field.Name));
			else if (field.FieldType == typeof(Material) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(made, asset);
			}
		}
		return made;
	}
}
