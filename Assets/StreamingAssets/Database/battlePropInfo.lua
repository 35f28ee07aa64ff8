-- Battle properties: prop id -> row
return {
	[1] = { desc = "HP", display = 1, baseValue = 0, minNum = 0, maxNum = 99999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 1, formulaIndex = 0, minitips = "Max HP" },
	[2] = { desc = "Attack", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 2, formulaIndex = 0, minitips = "Attack" },
	[3] = { desc = "Defence", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 1, Propclass = 1, RolePanelShow = 1, sequence = 3, formulaIndex = 0, minitips = "Defence" },
	[11] = { desc = "Crit rate", display = 2, baseValue = 0.05, minNum = 0, maxNum = 1, ownerType = 1, Propclass = 2, RolePanelShow = 2, sequence = 4, formulaIndex = 1, minitips = "Crit rate" },
	[18] = { desc = "Life", display = 1, baseValue = 0, minNum = 0, maxNum = 99999999, ownerType = 2, Propclass = 1, RolePanelShow = 1, sequence = 5, formulaIndex = 0, minitips = "Life" },
	[30] = { desc = "Pet attack", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 2, Propclass = 1, RolePanelShow = 1, sequence = 6, formulaIndex = 0, minitips = "Pet attack" },
	[31] = { desc = "Pet defence", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 2, Propclass = 1, RolePanelShow = 1, sequence = 7, formulaIndex = 0, minitips = "Pet defence" },
	[32] = { desc = "Pet hit", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 2, Propclass = 1, RolePanelShow = 1, sequence = 8, formulaIndex = 0, minitips = "Pet hit" },
	[33] = { desc = "Pet dodge", display = 1, baseValue = 0, minNum = 0, maxNum = 9999999, ownerType = 2, Propclass = 1, RolePanelShow = 1, sequence = 9, formulaIndex = 0, minitips = "Pet dodge" },
}
