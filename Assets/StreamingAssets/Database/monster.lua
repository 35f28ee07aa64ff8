-- Monsters: monster id -> row
return {
	[50001] = { MoveSpeed = 3, ModelScal = 1, Radius = 0.5, MonsterSkill = { 601, 602 } },
	[50002] = { MoveSpeed = 3.5, ModelScal = 1.5, Radius = 0.8, MonsterSkill = { 603 } },
	[50003] = { MoveSpeed = 2.5, ModelScal = 2, Radius = 1.2 },
}
