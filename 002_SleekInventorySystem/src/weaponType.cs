/// <summary>
/// Four weapon kinds; declaration order gives sword 0 through gun 3.
/// </summary>
public enum weaponType { sword, staff, hammer, gun }
