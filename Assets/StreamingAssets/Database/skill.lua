-- Skills: skill id -> row; SkillData fills the placeholders of SkillInfo per level
return {
	[601] = { SkillName = "Bite", SkillIcon = 7001, SkillInfo = "Deals damage to one enemy.", SkillData = { { 100 }, { 120 } } },
	[602] = { SkillName = "Roar", SkillIcon = 7002, SkillInfo = "0" },
}
