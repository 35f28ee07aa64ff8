-- Global settings: name -> { setpara = { values } }
return {
	npc_soundrange_load = { setpara = { 30 } },
	npc_soundrange_play = { setpara = { 15 } },
	npc_soundplay_time = { setpara = { 8 } },
	fashion_collect = { setpara = { { { 1, 50, 0 } }, { { 1, 50, 0 } }, { { 1, 50, 0 } } } },
	pet_limit = { setpara = { 10, 5, 3 } },
	pet_quality = { setpara = { 1, 1.1, 1.25, 1.5, 2 } },
	pet_reborn = { setpara = { 0.1 } },
	pet_stronger = { setpara = { { 2, 1 }, { 2, 2 }, { 2, 4 } } },
	pet_skill = { setpara = { 10002, 100 } },
	petskillroll = { setpara = { 0.5 } },
	pet_warspeed = { setpara = { 1.5 } },
	push_buylevel = { setpara = { 20 } },
	pre_recharge = { setpara = { 30001 } },
	trans_shake_add = { setpara = { 0.2 } },
	sweeplv = { setpara = { 35 } },
	sweep_level = { setpara = { 8 } },
}
