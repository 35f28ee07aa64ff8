-- Sign-in awards: sign type -> item id -> row
return {
	[1] = {
		[10001] = { itemnum = 1, Size = 1.2, model = "Model/Pet/pet_1001", Angle = { 0, 180, 0 }, PosOffset = { 0, -0.5 } },
		[10002] = { itemnum = 5 },
	},
	[2] = {
		[10003] = { itemnum = 2 },
	},
}
