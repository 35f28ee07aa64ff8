-- Battle properties: prop id -> row
return {
	[1] = { desc = "HP", display = 1, baseValue = 0, minNum = 0, maxNum = 99999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 1, formulaIndex = 0, minitips = "Max HP" },
	[2] = { desc = "Attack", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 2, formulaIndex = 0, minitips = "Attack" },
	[3] = { desc = "Defence", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 3, formulaIndex = 0, minitips = "Defence" },
	[11] = { desc = "Crit rate", display = 2, baseValue = 0.05, minNum = 0, maxNum = 1, ownerType = 1, Propclass = 2, RolePanelShow = 2, sequence = 4, formulaIndex = 1, minitips = "Crit rate" },
}
