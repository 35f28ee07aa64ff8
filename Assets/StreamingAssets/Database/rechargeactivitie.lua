-- Recharge activity pages: page id -> { name }
return {
	[1] = { name = "New player" },
	[2] = { name = "New player gift" },
	[3] = { name = "Suggested" },
	[4] = { name = "Privilege card" },
}
