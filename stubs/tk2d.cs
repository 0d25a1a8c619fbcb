// Stand-in for the tk2d 2D sprite toolkit, which can't be had here: the members the scripts call,
// plus the sprite name and the release message that the example shows and wires. Draws nothing.
using UnityEngine;

/// <summary>
/// The sprite names of a collection; an id is the index of a name.
/// </summary>
public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames)
	{
		this.spriteNames = spriteNames;
	}

	public int GetSpriteIdByName(string name)
	{
		int id = System.Array.IndexOf(spriteNames, name);
		if (id < 0)
			Debug.LogError("Sprite '" + name + "' is not in the collection");
		return id;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public int spriteId;

	public string CurrentSpriteName
	{
		get { return spriteId >= 0 && spriteId < Collection.spriteNames.Length ? Collection.spriteNames[spriteId] : ""; }
	}

	public void SetSprite(int newSpriteId)
	{
		if (newSpriteId >= 0)
			spriteId = newSpriteId;
	}
}

/// <summary>
/// While enabled, sends ActionDown to targetObject on a press and ActionUp on the release.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionDown = "";
	public string ActionUp = "";

	void OnMouseDown()
	{
		if (enabled && targetObject != null && ActionDown != "")
			targetObject.SendMessage(ActionDown);
	}

	void OnMouseUp()
	{
		if (enabled && targetObject != null && ActionUp != "")
			targetObject.SendMessage(ActionUp);
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}
