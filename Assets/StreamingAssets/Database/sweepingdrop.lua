-- Dungeon sweep: map id -> row
return {
	[2001] = { cost_money = 500 },
	[2002] = { cost_money = 800 },
}
