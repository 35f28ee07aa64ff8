-- Recharge activity pages: page id (RechargeActivityPanel.TPageType) -> { name }
return {
	[1] = { name = "Suggested" },
	[2] = { name = "First top-up" },
	[3] = { name = "Cumulative top-up" },
	[4] = { name = "Privilege card" },
}
