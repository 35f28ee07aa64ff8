// What a buff does.
public enum BuffEffectType
{
    BuffEffectPKProtect,
}
