-- Maps: map id -> row; type is TMapType, subtype TMapSubType (copies) or TPlaySubType (play maps)
return {
	[1001] = { type = 0, subtype = 0, playerEnter_MinLevel = 1, daily_entercount = 0, show_name = "Main city" },
	[2001] = { type = 1, subtype = 0, playerEnter_MinLevel = 30, daily_entercount = 3, show_name = "Dragon cave" },
	[2002] = { type = 1, subtype = 6, playerEnter_MinLevel = 40, daily_entercount = 2, show_name = "Hero cave" },
	[3001] = { type = 3, subtype = 12, playerEnter_MinLevel = 50, daily_entercount = 0, show_name = "Dark land" },
}
