/*
 * Defers texture loads. SetMaterialTexture queues a path and a material, and the next Update loads
 * each path once, caches it, assigns it and empties the queue. RemoveMaterialFromTextureRequests
 * drops the waiting requests for one material, so a view hidden before that Update keeps its
 * texture unset.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads textures for materials on its next Update and keeps each loaded texture until cleared.
/// </summary>
public class ResourceWrapper : MonoBehaviour
{
	public static ResourceWrapper Instance;

	class TextureRequest
	{
		public	string		path;
		public	Material	material;
	}

	private	List<TextureRequest>			textureRequests	= new List<TextureRequest>();
	private	Dictionary<string, Texture>		loadedTextures	= new Dictionary<string, Texture>();

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		// Requests are applied in queue order, so when one material is queued twice the later path
		// wins.
		foreach (TextureRequest request in textureRequests)
		{
			Texture texture;
			if (!loadedTextures.TryGetValue(request.path, out texture))
			{
				texture = Resources.Load(request.path) as Texture;
				// A missing resource is cached as null too, so later requests for that path do not
				// try the load again.
				loadedTextures[request.path] = texture;
			}
			request.material.mainTexture = texture;
		}
		textureRequests.Clear();
	}

	public void SetMaterialTexture(string path, Material material)
	{
		textureRequests.Add(new TextureRequest { path = path, material = material });
	}

	public void RemoveMaterialFromTextureRequests(Material material)
	{
		textureRequests.RemoveAll(request => request.material == material);
	}

	/// <summary>
	/// Empties only the cache, so materials keep the textures already assigned to them.
	/// </summary>
	public void ClearAllTextures()
	{
		loadedTextures.Clear();
	}
}
