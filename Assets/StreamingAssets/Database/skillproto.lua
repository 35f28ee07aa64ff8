-- Client skill protos: skill id -> the clip its user plays and the missile it sends (none: cast next to the target)
return {
	[601] = { action = "attack1" },
	[602] = { action = "skill1", missileSfx = "Effect/Skill/roar_wave" },
	[603] = { action = "attack2" },
}
