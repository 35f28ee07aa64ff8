-- Player experience: level -> career -> { Exp }
return {
	[1] = { [1] = { Exp = 100 }, [2] = { Exp = 110 } },
	[2] = { [1] = { Exp = 250 }, [2] = { Exp = 270 } },
}
