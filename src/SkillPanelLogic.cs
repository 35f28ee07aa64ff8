// Skill texts.
public static class SkillPanelLogic
{
    // Fills {0}, {1} ... of a skill's text with its values at level (row level - 1 of data; levels
    // past the table keep the last row).
    public static string NewReplaceString(string info, Common.DataTable data, int level)
    {
        if (data == null || data.GetArrayCount() == 0)
        {
            return info;
        }
        Common.DataTable row = data.GetTable(System.Math.Min(System.Math.Max(level, 1), data.GetArrayCount()) - 1);
        for (int i = 0; i < row.GetArrayCount(); i++)
        {
            info = info.Replace("{" + i + "}", row.Get<float>(i).ToString());
        }
        return info;
    }
}
