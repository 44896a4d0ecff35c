/// <summary>
/// Ten item kinds; declaration order gives weapon 0 through skill 9.
/// </summary>
public enum itemType { weapon, hat, hair, makeup, tatoo, cloth, glove, shoes, pendant, skill }
