-- Fashions: fashion id -> row; type 6 weapon, 7 off-hand, 8 clothes; icon and name per career;
-- props per career = { { battle prop, value, is rate (0/1) } }
return {
	[1] = { type = 6, quality = 3, origin = "Shop", icon = { 31001, 31002, 31003 }, name = { "Dragon Blade", "Dragon Staff", "Dragon Bow" },
		props = { { { 2, 50, 0 } }, { { 2, 45, 0 } }, { { 2, 48, 0 } } } },
	[2] = { type = 8, quality = 2, origin = "Festival event", icon = { 32001, 32002, 32003 }, name = { "Festival Robe", "Festival Robe", "Festival Robe" },
		props = { { { 1, 300, 0 }, { 11, 0.01, 1 } }, { { 1, 300, 0 } }, { { 1, 300, 0 } } } },
	[3] = { type = 7, quality = 2, origin = "Shop", icon = { 33001, 33002, 33003 }, name = { "Oak Shield", "Oak Orb", "Oak Quiver" },
		props = { { { 3, 40, 0 } }, { { 3, 40, 0 } }, { { 3, 40, 0 } } } },
}
