-- Combos of the general skills: combo id -> the skills in the order they chain
return {
	[1] = { Skill1 = 1001, Skill2 = 1002, Skill3 = 1003 },
	[2] = { Skill1 = 2001, Skill2 = 2002, Skill3 = 0 },
}
