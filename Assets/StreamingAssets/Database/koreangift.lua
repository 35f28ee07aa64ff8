-- Level gifts: gift id -> { lv }
return {
	[1] = { lv = 10 },
	[2] = { lv = 20 },
	[3] = { lv = 30 },
}
