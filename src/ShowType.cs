// The kinds of effect ShowEffectUIController plays one after another.
public enum ShowType
{
    NPCDialogBoxPanel,
    TaskCompleted,
    LevelUp,
    ChapterCompleted,
    ForceChange,
}
