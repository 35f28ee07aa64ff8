-- Equipment refining: level -> row; materialcost = { { item id, count } }, bonus / allbonus = { { prop id, value, calcType } }
return {
	[1] = { materialcost = { { 10003, 1 } }, bonus = { { 1, 10, 0 }, { 2, 5, 0 } }, allbonus = { { 1, 50, 0 } } },
	[2] = { materialcost = { { 10003, 2 } }, bonus = { { 1, 20, 0 }, { 2, 10, 0 } }, allbonus = { { 1, 100, 0 }, { 11, 0.01, 1 } } },
	[3] = { materialcost = { { 10003, 4 } }, bonus = { { 1, 30, 0 }, { 2, 15, 0 } } },
}
