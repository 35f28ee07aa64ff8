-- Quick chat sentences: id -> { sentence }; the rows are a sequence (ids 1, 2, 3), so they come out in id order
return {
	{ sentence = "Hello!" },
	{ sentence = "Team up?" },
	{ sentence = "Thanks!" },
}
