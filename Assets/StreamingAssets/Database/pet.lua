-- Pets: pet id -> row; avatar and EnhCost = { { item id, count } } per rebirth / star level
return {
	[1001] = { RunSpeed = 6, AnimSpeedScale = 1, petwarModelScale = 1.2, avatar = { { 10001, 1 }, { 10001, 2 } }, EnhCost = { { 10001, 1 }, { 10001, 3 }, { 10001, 5 } } },
	[1002] = { RunSpeed = 5.5, AnimSpeedScale = 0.9, petwarModelScale = 1, avatar = { { 10001, 2 } }, EnhCost = { { 10001, 2 } } },
}
