-- Pets: pet id -> row; avatar and EnhCost = { { item id, count } } per rebirth / star level;
-- props = { { battle prop, base, per star } }; convertRate, strongRate per rebirth level;
-- upProps = { { battle prop, training cap } }
return {
	[1001] = { name = "Frost Wolf", quality = 2, icon = 21001, modelScale = 1.5, RunSpeed = 6, AnimSpeedScale = 1, petwarModelScale = 1.2,
		props = { { 18, 1000, 100 }, { 30, 120, 12 }, { 31, 60, 6 }, { 11, 0.05, 0.005 } },
		convertRate = { 0.1, 0.15, 0.2 }, strongRate = { 1, 1.2, 1.5 }, upProps = { { 30, 500 }, { 31, 250 } },
		avatar = { { 10001, 1 }, { 10001, 2 } }, EnhCost = { { 10001, 1 }, { 10001, 3 }, { 10001, 5 } } },
	[1002] = { name = "Ember Fox", quality = 1, icon = 21002, modelScale = 1, RunSpeed = 5.5, AnimSpeedScale = 0.9, petwarModelScale = 1,
		props = { { 18, 800, 80 }, { 30, 100, 10 }, { 32, 40, 4 } },
		convertRate = { 0.08, 0.12 }, strongRate = { 1, 1.2 }, upProps = { { 30, 400 } },
		avatar = { { 10001, 2 } }, EnhCost = { { 10001, 2 } } },
	[1003] = { name = "Stone Turtle", quality = 1, icon = 21003, modelScale = 0.8, RunSpeed = 4, AnimSpeedScale = 1, petwarModelScale = 1,
		props = { { 18, 1500, 120 }, { 33, 80, 8 } },
		convertRate = { 0.08 }, strongRate = { 1 }, upProps = { { 33, 300 } },
		avatar = { { 10001, 2 } }, EnhCost = { { 10001, 2 } } },
	[1004] = { name = "Moon Hare", quality = 3, icon = 21004, special = true, modelScale = 1, RunSpeed = 6, AnimSpeedScale = 1, petwarModelScale = 1,
		props = { { 18, 900, 90 }, { 30, 150, 15 } },
		convertRate = { 0.12 }, strongRate = { 1 }, upProps = { { 30, 300 } },
		avatar = { { 10001, 3 } }, EnhCost = { { 10001, 3 } } },
}
