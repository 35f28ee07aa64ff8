-- Welfare screen entries: entry id (WelfareType) -> { name, sort (lower first among equals) }
return {
	[1] = { name = "Daily sign-in", sort = 1 },
	[2] = { name = "Seven-day sign-in", sort = 2 },
	[3] = { name = "Bind phone", sort = 9 },
	[4] = { name = "Offline experience", sort = 5 },
	[5] = { name = "Lucky coins", sort = 6 },
	[6] = { name = "Month card", sort = 4 },
	[7] = { name = "Resource update", sort = 10 },
	[8] = { name = "Exchange", sort = 7 },
	[9] = { name = "Daily top-up", sort = 3 },
	[10] = { name = "Level gifts", sort = 8 },
}
