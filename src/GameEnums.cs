/*
 * Declares enums for UI layer states and item types, with Null first.
 */
using UnityEngine;
public enum LayerState{ Base , PropUpdate, Setting,GamePause,GameResult,QuitConfim};
public enum TypeItem{Null,Coin,Obstacle,Obstacle_Roll,ItemJump,ItemSprint,ItemMagnet,ItemMultiply,Moving_Obstacle}
