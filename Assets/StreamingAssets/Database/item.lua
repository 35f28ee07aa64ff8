-- Items: item id -> row
return {
	[1] = { name = "Gold", iconPath = 1, quality = 1 },
	[2] = { name = "Bound gold", iconPath = 2, quality = 1 },
	[3] = { name = "Diamond", iconPath = 3, quality = 3 },
	[4] = { name = "Magic crystal", iconPath = 4, quality = 3 },
	[10001] = { name = "Pet soul stone", iconPath = 20001, quality = 2 },
	[10002] = { name = "Skill book", iconPath = 20002, quality = 3 },
	[10003] = { name = "Refining stone", iconPath = 20003, quality = 1 },
	[30001] = { name = "Top-up gift", iconPath = 20004, quality = 4 },
}
