-- Warrior trial floors: floor id -> row; firstkillaward = { { item id, count } }
return {
	[1] = { name = "Floor 1", mapid = 2001, bossid = 50001, attack = 100, petattack = 50, buff = 0, coinnum = 10, drop = 0, exp = 200, maxTime = 180, firstkillaward = { { 10001, 2 }, { 10002, 1 } } },
	[2] = { name = "Floor 2", mapid = 2001, bossid = 50002, attack = 120, petattack = 60, buff = 0, coinnum = 12, drop = 0, exp = 240, maxTime = 180, firstkillaward = { { 10001, 3 } } },
	[3] = { name = "Floor 3", mapid = 2001, bossid = 50003, attack = 150, petattack = 70, buff = 1, coinnum = 15, drop = 0, exp = 300, maxTime = 180 },
}
