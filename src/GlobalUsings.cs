// Project-wide usings: files that import only Common reach Common.CommonHelper's classes as CommonHelper.X.
global using CommonHelper = Common.CommonHelper;
// Files that import both PelnoTra and Database mean the scene's entities by these names, and files
// without `using Network` reach the battle properties by their plain name.
global using Monster = PelnoTra.Monster;
global using Pet = PelnoTra.Pet;
global using Npc = PelnoTra.Npc;
global using AllBattleProp = Network.AllBattleProp;
