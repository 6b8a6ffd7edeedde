/// <summary>
/// Five members, implicitly numbered 0 to 4, with GOLD as default.
/// </summary>
public enum SacrificeBallType {
        GOLD,
        WOOD,
        WATER,
        FIRE,
        SOIL,
    }
