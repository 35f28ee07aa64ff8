-- Quick chat sentences: id -> { sentence }
return {
	[1] = { sentence = "Hello!" },
	[2] = { sentence = "Team up?" },
	[3] = { sentence = "Thanks!" },
}
