-- Fashions: fashion id -> row
return {
	[1] = {},
	[2] = {},
}
