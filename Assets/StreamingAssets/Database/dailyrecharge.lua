-- Daily top-up tiers: tier id -> row; day is DayOfWeek (0 = Sunday); reward = { { item id, count, career, effect } }
return {
	[1] = { day = 1, diamond = 60, reward = { { 10001, 1, 0 } } },
	[2] = { day = 1, diamond = 300, reward = { { 10001, 3, 0 }, { 10002, 1, 1, true } } },
	[3] = { day = 2, diamond = 60, reward = { { 10003, 2, 0 } } },
	[4] = { day = 3, diamond = 60, reward = { { 10001, 1, 0 } } },
	[5] = { day = 4, diamond = 60, reward = { { 10002, 1, 0 } } },
	[6] = { day = 5, diamond = 60, reward = { { 10003, 2, 0 } } },
	[7] = { day = 6, diamond = 60, reward = { { 10001, 2, 0 } } },
	[8] = { day = 0, diamond = 60, reward = { { 10002, 1, 0 } } },
	[9] = { day = 0, diamond = 300, reward = { { 10003, 3, 0 } } },
}
