/*
 * Serializable data shapes for cartoons: a collection holds named cartoons, and each cartoon is a
 * list of pages giving a character, its sprite, side, background and dialog line.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class AllCartoon
{
    public List<CartoonData> cartoonList;
}

[System.Serializable]
public class CartoonData
{
    public string cartoonName;
    public List<Page> pageList;
}

[System.Serializable]
public class Page
{
    public string characterName;
    public string spriteCharacter;
    public bool isLeft;
    public string spriteBG;
    public string dialog;
}
