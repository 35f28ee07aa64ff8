-- NPCs: npc id -> row; the name shown over its head and its title
return {
	[101] = { name = "Elder Rowan", title = "Village elder" },
	[102] = { name = "Mira", title = "Merchant" },
}
