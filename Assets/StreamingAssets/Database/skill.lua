-- Skills: skill id -> row; SkillData fills the placeholders of SkillInfo per level
return {
	[601] = { SkillName = "Bite", SkillIcon = 7001, SkillInfo = "Deals damage to one enemy.", SkillData = { { 100 }, { 120 } } },
	[602] = { SkillName = "Roar", SkillIcon = 7002, SkillInfo = "0" },
	[603] = { SkillName = "Frost Fang", SkillIcon = 7003, SkillInfo = "Deals {0} damage and slows.", SkillData = { { 150 }, { 180 } } },
	[604] = { SkillName = "Iron Hide", SkillIcon = 7004, SkillInfo = "0" },
}
