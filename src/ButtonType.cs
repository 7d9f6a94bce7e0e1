/// <summary>
/// Lists six button actions as enum values, including sumRestart and sumExit.
/// </summary>
public enum ButtonType{pause,resume,exit,restart,sumRestart,sumExit};
