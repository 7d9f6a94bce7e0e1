/*
 * Serializable containers that let the Inspector hold per-character shop data, plus the placement
 * and textures of GUI buttons, scores, item icons, labels and named rectangles. They carry data
 * only and have no behaviour.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CharacterData
{
    /// <summary>
    /// Prefab or scene object shown for this character.
    /// </summary>
    public GameObject player;
    public string name;
    public int price;
    public bool isUnLock;
}

[System.Serializable]
public class GroupGUIButton
{
    public string name;
    public ButtonType buttonType;
    public GUITexture guiTexture;
    public Texture2D buttonNormal;
    public Texture2D buttonActive;
    /// <summary>
    /// Position and size of the element on screen.
    /// </summary>
    public float x, y, sizeX, sizeY;
}

[System.Serializable]
public class GroupGUIScore
{
    public string name;
    public GUITexture guiTexture;
    public float x, y, sizeX, sizeY;
}

[System.Serializable]
public class GroupGUITexture
{
    public string name;
    public TypeItem itemType;
    public GUITexture guiTexture;
    public GUIText guiText;
    public Color colorText;
    public float x, y, sizeX, sizeY;
}

[System.Serializable]
public class Label
{
    public GUIText guiText;
    public string text;
    public int fontSize;
    public Color fontColor;
    public FontStyle fontStyle;
    public TextAnchor alignment;
    public Rect rect;
}

[System.Serializable]
public class RectGroup
{
    public string name;
    public float x, y, sizeX, sizeY;
}
