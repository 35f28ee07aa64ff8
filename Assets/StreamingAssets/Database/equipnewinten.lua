-- Refining growth: row id -> { career, type (slot 0-7), key (prop id), valueOne, valueTwo }
return {
	[1] = { career = 1, type = 0, key = 2, valueOne = 2, valueTwo = 5 },
	[2] = { career = 1, type = 0, key = 1, valueOne = 1, valueTwo = 10 },
	[3] = { career = 1, type = 1, key = 1, valueOne = 1, valueTwo = 8 },
	[4] = { career = 2, type = 0, key = 2, valueOne = 3, valueTwo = 4 },
}
