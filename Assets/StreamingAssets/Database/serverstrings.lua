-- Texts that server messages name by id
return {
	[1001] = { text = "Double rewards" },
	[1002] = { text = "Top up and get a gift" },
}
